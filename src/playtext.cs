/*
 * Start-screen button that holds play until clicked. Start disables the player's movement and look
 * scripts and the timesup timer, turns off the thrower, and frees the cursor. A click destroys
 * directions, moves this element away, re-enables all of them and starts the clock sound. cLock
 * drives cursor locking in Update, and the "Cursor Lock" button cycles it.
 */
using System;
using UnityEngine;

[Serializable]
public class playtext : MonoBehaviour
{
    public Texture2D text;
    public Texture2D text2;
    public GameObject GUI;
    public Transform player;
    public Transform mcamera;
    public Transform thrower;
    public Transform playerbox;
    public GameObject clockface;
    /// <summary>
    /// 0 means locked and 1 means free. 2 is transient and becomes 0 on the frame it is seen.
    /// </summary>
    public int cLock = 0;
    public GameObject directions;

    public playtext()
    {
    }

    public virtual void Start()
    {
        // Components are found by type and toggled through dynamic property sets.
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(NewPlayer)), "enabled", false);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(MouseLookWKeys)), "enabled", false);
        thrower.active = false;
        Boo.Lang.Runtime.RuntimeServices.SetProperty(mcamera.GetComponent(typeof(MouseLookWKeys)), "enabled", false);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(playerbox.GetComponent(typeof(timesup)), "enabled", false);
        cLock = 1;
    }

    public virtual void OnMouseDown()
    {
        UnityEngine.Object.Destroy(directions);
        // For a GUI element the transform position is in viewport units, so y = -0.2 lies below
        // the bottom edge.
        transform.position = new Vector3(0.5f, -0.2f, 1f);
        cLock = 0;
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(NewPlayer)), "enabled", true);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(MouseLookWKeys)), "enabled", true);
        Boo.Lang.Runtime.RuntimeServices.SetProperty(mcamera.GetComponent(typeof(MouseLookWKeys)), "enabled", true);
        thrower.active = true;
        Boo.Lang.Runtime.RuntimeServices.SetProperty(playerbox.GetComponent(typeof(timesup)), "enabled", true);
        // The clock sound starts in the same call that re-enables timesup.
        clockface.audio.Play();
    }

    public virtual void OnMouseEnter()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text2);
    }

    public virtual void OnMouseExit()
    {
        Boo.Lang.Runtime.RuntimeServices.SetProperty(guiElement, "texture", text);
    }

    public virtual void Update()
    {
        if (cLock == 0)
        {
            Screen.lockCursor = true;
        }
        if (cLock == 1)
        {
            Screen.lockCursor = false;
        }
        // Checked after the 0 and 1 branches. From free (1), a press gives 2, the next frame turns
        // it to 0, and the frame after locks, so the button toggles.
        if (cLock == 2)
        {
            cLock = 0;
        }
        // Incremented after the checks, so the effect appears on a later frame.
        if (Input.GetButtonDown("Cursor Lock"))
        {
            ++cLock;
        }
    }

    public virtual void Main()
    {
    }
}
