/*
 * Acts as a hover-highlighted end-screen button. Entering and leaving the element swaps its GUI
 * texture. A click reloads "roundup", loads "learnmore", or opens a web page, depending on the two
 * inspector flags.
 */
using System;
using UnityEngine;

[Serializable]
public class EndScreenButton : MonoBehaviour
{
    public Texture2D text;
    public Texture2D text2;
    public bool playagain = true;
    public bool webplayer = true;

    public EndScreenButton()
    {
    }

    public virtual void Start()
    {
        // Frees the cursor so the player can point at and click this button.
        Screen.lockCursor = false;
    }

    public virtual void OnMouseEnter()
    {
        // text2 is the hover image, and OnMouseExit puts text back.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text2);
    }

    public virtual void OnMouseExit()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text);
    }

    public virtual void OnMouseDown()
    {
        // The two flags are tested separately, so while playagain is true the webplayer flag is
        // never consulted.
        if (playagain == true)
        {
            Application.LoadLevel("roundup");
        }
        if (playagain == false)
        {
            if (webplayer == false)
            {
                Application.LoadLevel("learnmore");
            }
            if (webplayer == true)
            {
                Application.OpenURL("http://www.gamestudio.example");
            }
        }
    }

    public virtual void Main()
    {
    }
}
