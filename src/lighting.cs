/*
 * Sets this light as a directional light with no rotation and zero intensity at Start. Update then
 * brightens it by a tenth per second until it reaches 1, about 10 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class lighting : MonoBehaviour {
    public float timer;

    public float time_count = 5;
    public bool rotate_down = true;
    public bool to_direct;
    public virtual void Start() {
        
		timer = Time.time; 


        
        light.intensity = 0 ;
        light.type = LightType.Directional;
        transform.rotation = Quaternion.identity;
            
    }
    
    

	public virtual void Update() {
        
        if(light.intensity < 1) { light.intensity = light.intensity + Time.deltaTime / 10;}
        
    }

	public virtual void Main() {}
}
/* eof */
