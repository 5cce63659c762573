/*
 * Clicking the object carrying this component loads the level named "roundup".
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class loadgame : MonoBehaviour
{
    public GameObject blackscreen;

    public loadgame()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.LoadLevel("roundup");
    }

    public virtual void Main()
    {
    }
}
