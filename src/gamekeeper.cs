using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gamekeeper : MonoBehaviour
{
    public gamekeeper()
    {
    }

    public CompilerGenerated.Start___generator5 Start()
    {
        return new CompilerGenerated.Start___generator5(this);
    }

    public virtual void Main()
    {
    }
}
