using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class instantiatetest : MonoBehaviour
{
    public Transform Obj;
    public GameObject Player;

    public instantiatetest()
    {
    }

    public CompilerGenerated.Start___generator7 Start()
    {
        return new CompilerGenerated.Start___generator7(this);
    }

    public virtual void Main()
    {
    }
}
