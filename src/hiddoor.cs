/*
 * Declares hiddoor as a partial MonoBehaviour with a door Transform and a dopen flag, and no
 * methods here use them.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class hiddoor : MonoBehaviour
{
    public Transform door;
    public bool dopen = false;

    public hiddoor()
    {
    }

    public virtual void Main()
    {
    }
}
