/*
 * Key that spins until picked up. Each frame it rotates, and when it is within 0.5 of PickupPoint
 * it runs a one-time pickup. The pickup plays its sound, parents the key to Player at a fixed
 * offset, shrinks keysize, and sets keyCount on the Player's coins component.
 */
using System;
using UnityEngine;

[Serializable]
public class key : MonoBehaviour
{
    public GameObject Player;
    public Transform PickupPoint;
    public bool rotate = true;
    public GameObject keysize;
    public bool keyshift = false;

    public key()
    {
    }

    public virtual void Update()
    {
        if (rotate == true)
        {
            // Rotate takes degrees, so this is 2 degrees per second about y.
            transform.Rotate(new Vector3(0f, 2f, 0f) * Time.deltaTime);
        }
        // Distance keeps being checked after pickup, and keyshift is what stops the block from
        // repeating.
        if (Vector3.Distance(PickupPoint.position, transform.position) < 0.5f)
        {
            if (keyshift == false)
            {
                // Parenting below uses the Player field, while keyCount is set on the object found
                // by name.
                GameObject player = GameObject.Find("Player");
                MonoBehaviour.print("Got Key!");
                audio.Play();
                rotate = false;
                transform.parent = Player.transform;
                transform.localPosition = new Vector3(0.12f, 0.72f, 0.27f);
                transform.localRotation = Quaternion.identity;
                // Multiplies the current scale. A second run would leave 0.04 of the original
                // size, which keyshift prevents.
                keysize.transform.localScale = keysize.transform.localScale * 0.2f;
                Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(coins)), "keyCount", true);
            }
            keyshift = true;
        }
    }

    public virtual void Main()
    {
    }
}
