/*
 * Keeps the attached AudioSource playing unless toggled off with M. Volume moves in 0.05 steps
 * with ; or keypad + and with - or keypad -.
 */
using System;
using UnityEngine;

[Serializable]
public class playmusic : MonoBehaviour
{
    public bool musicon = true;

    public playmusic()
    {
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("m"))
        {
            // Stop and Play below follow this flag every frame, so music that ends restarts on its
            // own while musicon is true.
            musicon = !musicon;
        }
        if (audio.isPlaying == true && musicon == false)
        {
            audio.Stop();
        }
        if (audio.isPlaying == false && musicon == true)
        {
            audio.Play();
        }
        if (Input.GetKeyDown(";") || Input.GetKeyDown("[+]"))
        {
            if (audio.volume < 1f)
            {
                audio.volume = audio.volume + 0.05f;
            }
        }
        if (Input.GetKeyDown("-") || Input.GetKeyDown("[-]"))
        {
            // Lowering is allowed only above 0.1, so the result stays above 0.05 and never mutes.
            if (audio.volume > 0.1f)
            {
                audio.volume = audio.volume - 0.05f;
            }
        }
    }

    public virtual void Main()
    {
    }
}
