/*
 * Once the key is held near the chest, opens it over frames: a sound, the cover swings, and the
 * crown rises.
 */
using System;
using UnityEngine;

[System.Serializable]
public class treasChest : MonoBehaviour
{

public bool checkkey = false;
public GameObject CoinHolder;
public Transform ProximityPoint;
public Transform cover;
public Transform crown;
public int covertime = 0;
public GameObject key;
public bool soundplay = true;

public void Update ()
{
if (Vector3.Distance(ProximityPoint.position, transform.position) < 0.4f)
{
checkkey = CoinHolder.GetComponent<coins>().keyCount;
}

if(checkkey == true)
{

if(soundplay == true)
{
cover.audio.Play();
soundplay = false;
}

print("open chest");

Destroy(this.key);

if(covertime == 45)
{
audio.Play();
}
if(covertime < 230)
{
covertime = covertime + 1;
if(covertime > 30)	
{
crown.transform.Translate(0,0.007f,0);
// The crown rises on 200 frames (covertime 31 to 230), which is 1.4 units in total. The cover
// rotates on 89 frames (31 to 119), so it opens by 89 degrees.
if(covertime < 120)
{
cover.transform.Rotate(-1,0,0);
}
}
}
}
}
}
