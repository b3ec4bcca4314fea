/*
 * Hides the texture at Awake, waits delay seconds, then raises its alpha by a fifth per second.
 * The alpha keeps rising until it passes 1.5, which takes about 7.5 seconds from zero.
 */
using System;
using UnityEngine;

[Serializable]
public class fade_in : MonoBehaviour {
    public int delay = 5;
    public float time_count;

    public virtual void Awake() {
        
        Color color = guiTexture.color;
        color.a = 0;
        guiTexture.color = color;
        time_count = Time.time;

    }
    
    public virtual void Update()   {
        
        if( guiTexture.color.a < 1.5 && Time.time > delay + time_count) {
            Color color = guiTexture.color;
            color.a = guiTexture.color.a + Time.deltaTime / 5;
            guiTexture.color = color;
        }
        
	   
    }

	public virtual void Main() {}
}

/* eof */
