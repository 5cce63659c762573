using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class hiddoor : MonoBehaviour
{
    public Transform door;
    public bool dopen = false;

    public hiddoor()
    {
    }

    public CompilerGenerated.OnTriggerEnter___generator6 OnTriggerEnter(object @object)
    {
        return new CompilerGenerated.OnTriggerEnter___generator6(@object, this);
    }

    public virtual void Main()
    {
    }
}
