/*
 * Runs an intro screen: after a 3.5 second delay it hides the white fade and frees the cursor, and
 * mouse clicks step through instruction textures before showing the play and quit labels.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class switchGUI : MonoBehaviour
{
public int textcount = 1;
public Texture2D text2;
public Texture2D text3;
public GameObject whitefade;
public GameObject playtext;
public GameObject quittext;

public IEnumerator Start ()
{
yield return new WaitForSeconds(3.5f);
whitefade.transform.localScale = Vector3.zero;
Screen.lockCursor = false;
}

public void OnMouseDown()
{
if(textcount == 1)
guiTexture.texture = text2;

if(textcount == 2)
{
guiTexture.texture = text3;
// These are viewport fractions, so the labels sit near the bottom centre of the screen.
playtext.transform.position = new Vector3(0.5f,0.2f,1);
quittext.transform.position = new Vector3(0.5f,0.08f,1);
}
// After the second click, textcount goes past 2, so later clicks change nothing.
textcount ++;
}
} 
