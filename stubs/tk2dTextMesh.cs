// Stand-in for 2D Toolkit's text mesh (outside code): holds the text, and what was last committed
// is what shows.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
    public string text = string.Empty;
    public string shown = string.Empty;

    public void Commit()
    {
        shown = text;
    }
}
