/*
 * Tilts the object about its local z axis by the "LookUp" input axis, at up to 20 degrees per
 * second.
 */
using System;
using UnityEngine;

[Serializable]
public class lookUpDown : MonoBehaviour
{
    public lookUpDown()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(new Vector3(0f, 0f, Input.GetAxis("LookUp")) * 20f * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
