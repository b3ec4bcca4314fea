/*
 * Spins this object around the world X axis, at speed degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class background_rotate : MonoBehaviour {

    public float speed = 10.0f;

	public virtual void Update() { 
        
        
        transform.Rotate(Vector3.right * Time.deltaTime * speed, Space.World);
      
    }

	public virtual void Main() {}
}
/* eof */
