/*
 * Keeps the player's tallies. Each frame it writes cCount into coinText's GUIText. Other scripts
 * change cCount and crownCount.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class coins : MonoBehaviour
{
	public int cCount = 0;
	public bool keyCount = false;
	public bool crownCount = false;
	public bool gotkey = false;
	public Transform key;
	public GameObject coinText;

	public void Update ()
	{
	// gotkey latches to true the first frame keyCount is true, and nothing here clears it again.
	if( keyCount == true && gotkey == false )
	{
		gotkey= true;
	}
	coinText.guiText.text = cCount.ToString();
	}

	public void Main ()
	{
	}
}
