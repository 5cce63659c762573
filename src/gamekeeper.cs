/*
 * Declares gamekeeper as a serializable partial MonoBehaviour with an empty constructor and an
 * empty Main.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class gamekeeper : MonoBehaviour
{
    public gamekeeper()
    {
    }

    public virtual void Main()
    {
    }
}
