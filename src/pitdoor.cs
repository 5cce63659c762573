/*
 * Swings the object about y in response to the "Up" and "Down" buttons. Each press restarts dtime
 * at 1, and the object turns 0.8° per frame while dtime is below 180. That makes 179 frames, or
 * 143.2° per swing, and the raised swing also runs from scene start.
 */
using System;
using UnityEngine;

[Serializable]
public class pitdoor : MonoBehaviour
{
    public int dtime = 1;
    public bool IsRaised = true;

    public pitdoor()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Up"))
        {
            dtime = 1;
            IsRaised = true;
        }
        if (IsRaised == true && dtime < 180)
        {
            transform.Rotate(0f, 0.8f, 0f);
        }
        if (Input.GetButtonDown("Down"))
        {
            dtime = 1;
            IsRaised = false;
        }
        if (IsRaised == false && dtime < 180)
        {
            transform.Rotate(0f, -0.8f, 0f);
        }
        // Runs every frame, so each swing ends by itself once dtime passes 179.
        ++dtime;
    }

    public virtual void Main()
    {
    }
}
