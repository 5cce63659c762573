/*
 * When this object collides with something named "Ground", it spawns a pwatch at its position with
 * no rotation, then removes this component so it reacts only once.
 */
using System;
using UnityEngine;

[Serializable]
public class hatWatch : MonoBehaviour
{
    public Transform pwatch;

    public hatWatch()
    {
    }

    public virtual void OnCollisionEnter(object @object)
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "name"), "Ground"))
        {
            MonoBehaviour.print("hit ground");
            UnityEngine.Object.Instantiate(pwatch, transform.position, Quaternion.identity);
            // Destroy(this) removes only this script, and the object itself stays in the scene.
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Main()
    {
    }
}
