/*
 * Lays out a large picture from the screen width and fades it in from transparent at a tenth per
 * second. It reaches full opacity after about 10 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class theatre_setting : MonoBehaviour {


	// Use this for initialization
	public virtual void Start() {
        
        setting();

        
        Color color = guiTexture.color;
        color.a = 0;
        guiTexture.color = color;
	    
	}
	

	public virtual void Update() {
        // The alpha stops rising once it reaches 1.
        if(guiTexture.color.a < 1) {
            Color color = guiTexture.color;
            color.a = guiTexture.color.a + Time.deltaTime / 10;
            guiTexture.color = color;
        }

	}

    public virtual void setting() {


        // size
        Rect inset = guiTexture.pixelInset;
        // Width is divided by 1.12 and height by 0.9, so the picture is taller than wide. A
        // 960-pixel-wide screen gives about 857 by 1067 pixels.
        inset.width = Screen.width / 1.12f;
        inset.height = Screen.width / 0.9f;
        guiTexture.pixelInset = inset;
       
        guiTexture.transform.position = Vector3.zero;
        
        // position
        inset = guiTexture.pixelInset;
        inset.x = Screen.width / 20.2f;
        inset.y = Screen.height / 10;
        guiTexture.pixelInset = inset;
        
    }


	public virtual void Main() {}
}
/* eof */
