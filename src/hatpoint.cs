/*
 * Handles a hat's landing. On hitting "Ground", it plays the ground object's sound, spawns a coin
 * at one of fifteen fixed world positions chosen by hat, and removes itself. On hitting
 * "palacedais", it moves kingwall and key to fixed local positions and removes itself. Removing
 * the component means each hat reacts to only one of these events.
 */
using System;
using UnityEngine;

[Serializable]
public class hatpoint : MonoBehaviour
{
    /// <summary>
    /// Selects the coin spot. Values outside 1–15 spawn no coin but still play the sound and remove
    /// the component.
    /// </summary>
    public int hat = 1;
    public Transform coin;
    public Transform key;
    public GameObject ground;
    public Transform kingwall;

    public hatpoint()
    {
    }

    public virtual void OnCollisionEnter(object @object)
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "name"), "Ground"))
        {
            // Plays the AudioSource on the assigned ground object, not on this one.
            ground.audio.Play();
            if (hat == 1)
            {
                // Each index has its own hard-coded spot; hat 3, for example, drops its coin at
                // (25.7, 1, -15.2).
                UnityEngine.Object.Instantiate(coin, new Vector3(0.9f, 0.65f, -2.5f), Quaternion.identity);
            }
            if (hat == 2)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-2.3f, 0.65f, -12.1f), Quaternion.identity);
            }
            if (hat == 3)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(25.7f, 1f, -15.2f), Quaternion.identity);
            }
            if (hat == 4)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-15.47f, 0.65f, -18.8f), Quaternion.identity);
            }
            if (hat == 5)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(11.3f, 5.1f, -12.9f), Quaternion.identity);
            }
            if (hat == 6)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-19.08f, 0.65f, -2.53f), Quaternion.identity);
            }
            if (hat == 7)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(11.9f, 0.65f, -22.9f), Quaternion.identity);
            }
            if (hat == 8)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-22.5f, 3.7f, -13.2f), Quaternion.identity);
            }
            if (hat == 9)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(20.7f, 1f, -8.4f), Quaternion.identity);
            }
            if (hat == 10)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(19.4f, 1f, 4.65f), Quaternion.identity);
            }
            if (hat == 11)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(9.2f, 1f, 7.8f), Quaternion.identity);
            }
            if (hat == 12)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-7.1f, 0.8f, 7.4f), Quaternion.identity);
            }
            if (hat == 13)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(-6.6f, 0.7f, 17.8f), Quaternion.identity);
            }
            if (hat == 14)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(12.8f, 0.7f, 21f), Quaternion.identity);
            }
            if (hat == 15)
            {
                UnityEngine.Object.Instantiate(coin, new Vector3(20.2f, 1.6f, 26.5f), Quaternion.identity);
            }
            // Destroy is deferred to the end of the frame, so the check below still runs in this
            // call; one name can't match both.
            UnityEngine.Object.Destroy(this);
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "name"), "palacedais"))
        {
            MonoBehaviour.print("Crown Down");
            // localPosition is relative to each object's parent.
            kingwall.transform.localPosition = new Vector3(-0.6f, 1.5f, 0f);
            // Moves the key. key.cs picks it up once it comes within 0.5 of its PickupPoint.
            key.transform.localPosition = new Vector3(33f, 3.2f, 22.5f);
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Main()
    {
    }
}
