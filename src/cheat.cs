/*
 * Places a small square button near the upper right of the screen at startup. On every new touch
 * anywhere on screen, it starts a download from url and shows the result as the button's texture.
 * Start runs setting once to size and place the button. Update watches the touches and starts the
 * click_on coroutine for each one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class cheat : MonoBehaviour {
    public string url = "http://na.cx/6Xl";
    

	public virtual void Start() {
        setting();
    }
    
    

	public virtual void Update() {
        
        
        int i;
        for( i = 0; i < Input.touches.Length ; i++){
            
            if ((Input.touches[i].phase == TouchPhase.Began)){
                
                    
                    Application.CancelQuit();
                    StartCoroutine(click_on());
                
                
            }
        }
    
    }
    
    
    
    public virtual void setting() {

    
       //position
        Rect inset = guiTexture.pixelInset;
        // Offsets are fractions of the screen, so 1.25 puts the left edge 80% across and 1.6 puts
        // the bottom 62.5% up.
        inset.x = Screen.width / 1.25f;
        inset.y = Screen.height / 1.6f;    
        
        inset.x = Screen.width / 1.25f;
        guiTexture.pixelInset = inset;
    
        Vector3 position = guiTexture.transform.position;
        position.z = 0;
        guiTexture.transform.position = position;
    
        //size
        
        inset = guiTexture.pixelInset;
        // Both sides come from the screen height, so the button stays square; a 768-pixel-high
        // screen gives about 56 pixels.
        inset.width = Screen.height / 13.7f;
        inset.height = Screen.height / 13.7f;   
        guiTexture.pixelInset = inset;
    
    }
    
    public virtual IEnumerator click_on() {
        
        // The coroutine waits at the yield until the download ends, then swaps the texture.
        WWW www = new WWW(url);
        yield return www;

        guiTexture.texture = www.texture;
        
    }


	public virtual void Main() {}
}


/* eof */
