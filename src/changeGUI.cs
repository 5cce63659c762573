/*
 * Steps through the intro story screens. It plays a sound on start. Each click on the element
 * shows the next texture, from text2 to text8, and plays the sound on alternate screens. On the
 * seventh click it moves the play and quit texts into place.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class changeGUI : MonoBehaviour
{
	public int textcount = 1;
	public Texture2D text2;
	public Texture2D text3;
	public Texture2D text4;
	public Texture2D text5;
	public Texture2D text6;
	public Texture2D text7;
	public Texture2D text8;
	public GameObject playtext;
	public GameObject quittext;

	public void Start ()
	{
		audio.Play();
	}

	public void OnMouseDown ()
	{
	// The checks compare textcount from before this click's increment, so exactly one branch
	// matches on each of the first seven clicks. After that textcount keeps rising and nothing
	// changes.
	if( textcount == 1 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text2);
		audio.Play();
	}
	if( textcount == 2 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text3);
	}
	if( textcount == 3 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text4);
		audio.Play();
	}
	if( textcount == 4 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text5);
	}
	if( textcount == 5 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text6);
		audio.Play();
	}
	if( textcount == 6 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text7);
	}
	if( textcount == 7 )
	{
		RuntimeServices.SetProperty(guiElement, "texture", text8);
		audio.Play();
		// The buttons only appear after the last story screen has been reached.
		playtext.transform.position = new Vector3(0.5f, 0.2f, 1);
		quittext.transform.position = new Vector3(0.5f, 0.08f, 1);
	}
	textcount = textcount + 1;
	}

	public void Main ()
	{
	}
}
