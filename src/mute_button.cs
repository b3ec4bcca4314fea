/*
 * Defines empty Start and Update methods, so this component does nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class mute_button : MonoBehaviour {


	public virtual void Start() {
            
    }
    
    

	public virtual void Update() {
        
    }

	public virtual void Main() {}
}
/* eof */
