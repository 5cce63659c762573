/*
 * Declares instantiatetest as a partial MonoBehaviour with Obj and Player inspector fields, and no
 * method here uses them.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class instantiatetest : MonoBehaviour
{
    public Transform Obj;
    public GameObject Player;

    public instantiatetest()
    {
    }

    public virtual void Main()
    {
    }
}
