/*
 * Shows an averaged frame rate in the attached GUIText and refreshes it every updateInterval
 * seconds. Start disables the component when no GUIText exists, so Update never runs without one.
 */
using System;
using UnityEngine;

[Serializable]
public class FrameRateCounter : MonoBehaviour
{
    private float accum = 0f;
    private int frames = 0;
    private float timeleft;

    public float updateInterval = 0.5f;

    public FrameRateCounter()
    {
    }

    public virtual void Start()
    {
        if (!guiText)
        {
            MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
            enabled = false;
        }
        else
        {
            timeleft = updateInterval;
        }
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate scaled by timeScale, so a slowed game reads lower. For example,
        // deltaTime 0.02 at timeScale 1 adds 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeleft <= 0f)
        {
            // Shows the mean of the per-frame rates over the interval with two decimals, then
            // restarts the interval and clears the sums.
            guiText.text = (accum / frames).ToString("f2");
            timeleft = updateInterval;
            accum = 0f;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }
}
