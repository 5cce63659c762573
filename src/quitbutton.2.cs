using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class quitbutton : MonoBehaviour
{
public IEnumerator Start ()
{
yield return new WaitForSeconds(5);
Application.Quit();
print("QUIT");
}
}
