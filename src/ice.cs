/*
 * Logs "On Ice!" whenever a collider whose transform is named "Player" enters this trigger, and
 * changes no game state.
 */
using System;
using UnityEngine;

[Serializable]
public class ice : MonoBehaviour
{
    public ice()
    {
    }

    public virtual void OnTriggerEnter(object @object)
    {
        // The argument is untyped, so the name is compared through the dynamic runtime.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "name"), "Player"))
        {
            MonoBehaviour.print("On Ice!");
        }
    }

    public virtual void Main()
    {
    }
}
