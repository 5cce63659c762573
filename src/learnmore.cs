/*
 * Link button. While hovered it shows someTexture, leaving restores someTexture1, and a click
 * opens a web page. OnMouseOver fires every hovered frame, not just once.
 */
using System;
using UnityEngine;

[Serializable]
public class learnmore : MonoBehaviour
{
    public Texture2D someTexture;
    public Texture2D someTexture1;

    public learnmore()
    {
    }

    public virtual void OnMouseOver()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", someTexture);
    }

    public virtual void OnMouseExit()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", someTexture1);
    }

    public virtual void OnMouseDown()
    {
        Application.OpenURL("http://www.gamestudio.example/");
    }

    public virtual void Main()
    {
    }
}
