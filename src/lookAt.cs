/*
 * Turns this object every frame so its forward axis points at target's position.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAt : MonoBehaviour
{
    public Transform target;

    public lookAt()
    {
    }

    public virtual void Update()
    {
        transform.LookAt(target);
    }

    public virtual void Main()
    {
    }
}
