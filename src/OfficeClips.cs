/*
 * Record for one office clip: its video address and play time in seconds.
 */
using UnityEngine;

public class OfficeClips
{
    public string url;
    public float lenght;


    public OfficeClips(string newUrl, float newLenght)
    {
        this.url = newUrl;
        this.lenght = newLenght;
    }
}
