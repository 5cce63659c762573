/*
 * Coin-operated gate. When the Player enters the trigger, carried coins are added to coinsplaced,
 * and twelve segments are revealed, one per coin, each with clip2. At twelve coins, clip1 plays
 * and Update swings the two gate halves open over 140 frames. Start pushes every segment 0.1 along
 * its local z and each reveal moves it back. The SegmentNPlayed flags make each reveal happen
 * once, and gplay does the same for the opening sound.
 */
using System;
using UnityEngine;

[Serializable]
public class gate : MonoBehaviour
{
    public Transform Anchor;
    /// <summary>
    /// A running total across visits that nothing here resets, so coins accumulate over several
    /// deposits.
    /// </summary>
    public int coinsplaced = 0;
    public Transform target1;
    public GameObject CoinHolder;
    public Transform Segment1;
    public Transform Segment2;
    public Transform Segment3;
    public Transform Segment4;
    public Transform Segment5;
    public Transform Segment6;
    public Transform Segment7;
    public Transform Segment8;
    public Transform Segment9;
    public Transform Segment10;
    public Transform Segment11;
    public Transform Segment12;
    public Transform lgate;
    public Transform rgate;
    /// <summary>
    /// Each SegmentNPlayed flag is 0 until that segment has been revealed, then 1.
    /// </summary>
    public int Segment1Played = 0;
    public int Segment2Played = 0;
    public int Segment3Played = 0;
    public int Segment4Played = 0;
    public int Segment5Played = 0;
    public int Segment6Played = 0;
    public int Segment7Played = 0;
    public int Segment8Played = 0;
    public int Segment9Played = 0;
    public int Segment10Played = 0;
    public int Segment11Played = 0;
    public int Segment12Played = 0;
    /// <summary>
    /// Counts frames of gate rotation and caps the opening at 140 frames.
    /// </summary>
    public int gtime = 0;
    public AudioClip clip1;
    public AudioClip clip2;
    /// <summary>
    /// Set once clip1 has started, so later visits don't restart it.
    /// </summary>
    public bool gplay = false;

    public gate()
    {
    }

    public virtual void Start()
    {
        // Translate defaults to local space, so each segment is offset 0.1 along its own z until
        // revealed.
        Segment1.Translate(0f, 0f, 0.1f);
        Segment2.Translate(0f, 0f, 0.1f);
        Segment3.Translate(0f, 0f, 0.1f);
        Segment4.Translate(0f, 0f, 0.1f);
        Segment5.Translate(0f, 0f, 0.1f);
        Segment6.Translate(0f, 0f, 0.1f);
        Segment7.Translate(0f, 0f, 0.1f);
        Segment8.Translate(0f, 0f, 0.1f);
        Segment9.Translate(0f, 0f, 0.1f);
        Segment10.Translate(0f, 0f, 0.1f);
        Segment11.Translate(0f, 0f, 0.1f);
        Segment12.Translate(0f, 0f, 0.1f);
    }

    public virtual void OnTriggerEnter(object @object)
    {
        // Looked up by name because its coins component is cleared below.
        GameObject player = GameObject.Find("Player");
        // The collider argument is untyped, so its name is read dynamically, and only a transform
        // named "Player" counts.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(@object, "transform"), "name"), "Player"))
        {
            MonoBehaviour.print("At gate!");
            // Adds CoinHolder's coins.cCount to the total. For example, 3 already placed plus 4
            // carried gives 7. The next line zeroes cCount on the object named Player.
            coinsplaced = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", coinsplaced, Boo.Lang.Runtime.RuntimeServices.GetProperty(CoinHolder.GetComponent(typeof(coins)), "cCount")));
            Boo.Lang.Runtime.RuntimeServices.SetProperty(player.GetComponent(typeof(coins)), "cCount", 0);
            // The checks are independent, so one visit can reveal several segments. Going from 2
            // to 5 moves segments 3, 4 and 5, and clip2 restarts for each, so it is heard once.
            if (coinsplaced > 0 && Segment1Played == 0)
            {
                Segment1.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment1Played = 1;
            }
            if (coinsplaced > 1 && Segment2Played == 0)
            {
                Segment2.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment2Played = 1;
            }
            if (coinsplaced > 2 && Segment3Played == 0)
            {
                Segment3.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment3Played = 1;
            }
            if (coinsplaced > 3 && Segment4Played == 0)
            {
                Segment4.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment4Played = 1;
            }
            if (coinsplaced > 4 && Segment5Played == 0)
            {
                Segment5.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment5Played = 1;
            }
            if (coinsplaced > 5 && Segment6Played == 0)
            {
                Segment6.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment6Played = 1;
            }
            if (coinsplaced > 6 && Segment7Played == 0)
            {
                Segment7.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment7Played = 1;
            }
            if (coinsplaced > 7 && Segment8Played == 0)
            {
                Segment8.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment8Played = 1;
            }
            if (coinsplaced > 8 && Segment9Played == 0)
            {
                Segment9.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment9Played = 1;
            }
            if (coinsplaced > 9 && Segment10Played == 0)
            {
                Segment10.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment10Played = 1;
            }
            if (coinsplaced > 10 && Segment11Played == 0)
            {
                Segment11.Translate(0f, 0f, -0.1f);
                audio.clip = clip2;
                audio.Play();
                Segment11Played = 1;
            }
            // Segment 12 and the opening share the twelve-coin threshold. clip1 is assigned after
            // clip2 in the same call, so clip1 is what ends up playing.
            if (coinsplaced > 11)
            {
                if (Segment12Played == 0)
                {
                    Segment12.Translate(0f, 0f, -0.1f);
                    audio.clip = clip2;
                    audio.Play();
                    Segment12Played = 1;
                }
                if (gplay == false)
                {
                    audio.clip = clip1;
                    audio.Play();
                    gplay = true;
                }
            }
        }
    }

    public virtual void Update()
    {
        // Counts frames, not seconds, so opening speed follows frame rate. 140 frames × 0.5° turns
        // each half 70°, in opposite directions.
        if (coinsplaced > 11 && gtime < 140)
        {
            lgate.transform.Rotate(0f, -0.5f, 0f);
            rgate.transform.Rotate(0f, 0.5f, 0f);
            ++gtime;
        }
    }

    public virtual void Main()
    {
    }
}
