/*
 * Builds the end-of-run summary: three text blocks each show twenty numbered lines that pair the
 * numbers 1 to 60 with the movie titles stored in Player.instance.clipList, in the order they
 * played. A button handler restarts by loading build index 0. The titles come only from the static
 * Player reference, so this scene depends on Player having run a session first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WrapUp : MonoBehaviour
{
    public Text first;
    public Text second;
    public Text third;

    // Start is called before the first frame update
    void Start()
    {

        // Each label is the slot index plus one, so label 1 reads clipList[0]. A slot that was
        // never written is null, and string concatenation turns it into empty text rather than
        // throwing an error.
        first.text = "1 " + Player.instance.clipList[0] +
        "\n2 " + Player.instance.clipList[1] +
        "\n3 " + Player.instance.clipList[2] +
        "\n4 " + Player.instance.clipList[3] +
        "\n5 " + Player.instance.clipList[4] +
        "\n6 " + Player.instance.clipList[5] +
        "\n7 " + Player.instance.clipList[6] +
        "\n8 " + Player.instance.clipList[7] +
        "\n9 " + Player.instance.clipList[8] +
        "\n10 " + Player.instance.clipList[9] +
        "\n11 " + Player.instance.clipList[10] +
        "\n12 " + Player.instance.clipList[11] +
        "\n13 " + Player.instance.clipList[12] +
        "\n14 " + Player.instance.clipList[13] +
        "\n15 " + Player.instance.clipList[14] +
        "\n16 " + Player.instance.clipList[15] +
        "\n17 " + Player.instance.clipList[16] +
        "\n18 " + Player.instance.clipList[17] +
        "\n19 " + Player.instance.clipList[18] +
        "\n20 " + Player.instance.clipList[19];

        // The second column continues at label 21 with clipList[20], keeping the label equal to
        // the index plus one.
        second.text = "21 " + Player.instance.clipList[20] +
        "\n22 " + Player.instance.clipList[21] +
        "\n23 " + Player.instance.clipList[22] +
        "\n24 " + Player.instance.clipList[23] +
        "\n25 " + Player.instance.clipList[24] +
        "\n26 " + Player.instance.clipList[25] +
        "\n27 " + Player.instance.clipList[26] +
        "\n28 " + Player.instance.clipList[27] +
        "\n29 " + Player.instance.clipList[28] +
        "\n30 " + Player.instance.clipList[29] +
        "\n31 " + Player.instance.clipList[30] +
        "\n32 " + Player.instance.clipList[31] +
        "\n33 " + Player.instance.clipList[32] +
        "\n34 " + Player.instance.clipList[33] +
        "\n35 " + Player.instance.clipList[34] +
        "\n36 " + Player.instance.clipList[35] +
        "\n37 " + Player.instance.clipList[36] +
        "\n38 " + Player.instance.clipList[37] +
        "\n39 " + Player.instance.clipList[38] +
        "\n40 " + Player.instance.clipList[39];

        // The last column ends at clipList[59], the final slot. The closing clip is never stored,
        // so it does not appear here.
        third.text = "41 " + Player.instance.clipList[40] +
        "\n42 " + Player.instance.clipList[41] +
        "\n43 " + Player.instance.clipList[42] +
        "\n44 " + Player.instance.clipList[43] +
        "\n45 " + Player.instance.clipList[44] +
        "\n46 " + Player.instance.clipList[45] +
        "\n47 " + Player.instance.clipList[46] +
        "\n48 " + Player.instance.clipList[47] +
        "\n49 " + Player.instance.clipList[48] +
        "\n50 " + Player.instance.clipList[49] +
        "\n51 " + Player.instance.clipList[50] +
        "\n52 " + Player.instance.clipList[51] +
        "\n53 " + Player.instance.clipList[52] +
        "\n54 " + Player.instance.clipList[53] +
        "\n55 " + Player.instance.clipList[54] +
        "\n56 " + Player.instance.clipList[55] +
        "\n57 " + Player.instance.clipList[56] +
        "\n58 " + Player.instance.clipList[57] +
        "\n59 " + Player.instance.clipList[58] +
        "\n60 " + Player.instance.clipList[59];
    }

    /// <summary>
    /// Scenes are addressed only by build order: Navigation loads index 1, PlayerNav.WrapUp loads
    /// index 2, and this loads index 0, so reordering the build list changes where all three go.
    /// </summary>
    public void RestartPowerHour()
    {
        SceneManager.LoadScene(0);
    }


}
