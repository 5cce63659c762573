/*
 * Quit button for a GUI element. Hovering shows text2 and leaving restores text1. A click asks the
 * application to quit and logs "QUIT".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class QuitButton : MonoBehaviour
{
    public Texture2D text1;
    public Texture2D text2;

    public QuitButton()
    {
    }

    public virtual void OnMouseDown()
    {
        // Application.Quit is ignored in the editor, where only the log line shows the click.
        Application.Quit();
        MonoBehaviour.print("QUIT");
    }

    public virtual void OnMouseEnter()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text2);
    }

    public virtual void OnMouseExit()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text1);
    }

    public virtual void Main()
    {
    }
}
