/*
 * Lifts the watch 0.3 world units at start, then spins it about local Y at 200 degrees per second.
 */
using System;
using UnityEngine;

[System.Serializable]
public class watch : MonoBehaviour
{
public Transform handm;
public Transform handh;
public Transform hands;

public void Start()
{
transform.Translate(0,0.3f,0,Space.World);
}

public void Update ()
{
transform.Rotate(new Vector3(0,200,0) * Time.deltaTime);
}

}
