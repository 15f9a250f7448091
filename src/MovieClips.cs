/*
 * Record for one movie clip: its video address, play time in seconds, and display title.
 */
using UnityEngine;

public class MovieClips
{

    public string url;
    public float lenght;
    public string name;

    public MovieClips(string newUrl, float newLenght, string newName)
    {
        this.url = newUrl;
        this.lenght = newLenght;
        this.name = newName;
    }



}
