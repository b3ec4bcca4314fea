using System;
using UnityEngine;

[Serializable]
public class point_light : MonoBehaviour {
	// Use this for initialization
	

    
    public virtual void Start() {
	    
	}
	
	// Update is called once per frame
	public virtual void Update() {
        
        // Slides right at 10 units per second until x reaches 15. play_button starts its fade once
        // this passes -10.
        if(transform.position.x < 15 ) {
        
            Vector3 position = transform.position;
            position.x = transform.position.x + Time.deltaTime * 10;
            transform.position = position;
        }
        
	    
	}

	public virtual void Main() {}
}
/* eof */
