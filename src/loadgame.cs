using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class loadgame : MonoBehaviour
{
    public GameObject blackscreen;

    public loadgame()
    {
    }

    public CompilerGenerated.Start___generator8 Start()
    {
        return new CompilerGenerated.Start___generator8(this);
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("roundup");
    }

    public virtual void Main()
    {
    }
}
