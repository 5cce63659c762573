/*
 * Five seconds after Start, it asks the application to quit and prints QUIT.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class QuitButton : MonoBehaviour
{
public IEnumerator Start ()
{
yield return new WaitForSeconds(5);
Application.Quit();
print("QUIT");
}
}
