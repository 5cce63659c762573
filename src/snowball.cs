/*
 * Projectile that ignores collisions with every object tagged "wall". On its first other collision
 * it spawns blast at its own position and rotation and destroys its whole gameObject.
 */
using System;
using UnityEngine;

[Serializable]
public class snowball : MonoBehaviour
{
    public Transform blast;

    public snowball()
    {
    }

    public virtual void OnCollisionEnter(object @object)
    {
        UnityEngine.Object.Instantiate(blast, transform.position, transform.rotation);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Start()
    {
        // Walls are gathered once in Start, so walls added later still collide, and every wall and
        // the snowball need colliders.
        GameObject[] walls = GameObject.FindGameObjectsWithTag("wall");
        for (int index = 0; index < walls.Length; ++index)
        {
            Physics.IgnoreCollision(walls[index].collider, collider);
        }
    }

    public virtual void Main()
    {
    }
}
