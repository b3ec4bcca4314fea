/*
 * Runs a start button that blinks through pictureArray, and on touch fades in a full-screen
 * overlay and then loads scene index 1. Each frame, Update first lays out the button and the
 * overlay again, then checks touches. If a touch has hit, it continues the fade. Finally it
 * advances the animation and applies the chosen picture.
 */
using System;
using UnityEngine;

[Serializable]
public class start_button : MonoBehaviour {
    public float alpha_Value;
    public GUITexture fade_tex;
    public bool start_fade;
    public int for_delay = 10;


    public GUITexture button_tex;
    public Texture[] pictureArray;
    private Texture picture;
    private int delay;
    private int count;

    public virtual void Awake() {
        
        Color color = fade_tex.color;
        color.a = 0;
        fade_tex.color = color;
        // The animation starts on element 1, so pictureArray needs at least two entries.
        picture = pictureArray[1] ;
        
    }

    public virtual void Start() {
    }
    

    public virtual void Update()   {
        
        // The layout is recomputed every frame, so it follows the current screen size.
        setting();
        
        click_on();
        if (start_fade) { fade_out(); }
        
        gif();
        guiTexture.texture = picture;
        

    }
    

    public virtual void setting() {
        // start button
        
        
        Rect inset = button_tex.pixelInset;
        inset.width = Screen.height / 6;
        inset.height = Screen.height / 10;
        button_tex.pixelInset = inset;
        
        // The position is reset to the origin before the offsets are set, so only the pixel inset
        // decides placement.
        button_tex.transform.position = Vector3.zero;
        
        inset = button_tex.pixelInset;
        inset.x = Screen.width / 6f;
        inset.y = Screen.height / 2.35f;
        button_tex.pixelInset = inset;
        
        
        // fade tex
        inset = fade_tex.pixelInset;
        inset.height = Screen.height * 5;
        inset.width = Screen.width * 5;
        fade_tex.pixelInset = inset;
        fade_tex.transform.position = Vector3.zero;
        Vector3 position = fade_tex.transform.position;
        // The overlay gets z 1 so it draws in front of the button.
        position.z = 1;
        fade_tex.transform.position = position;
        inset = fade_tex.pixelInset;
        inset.x = 0;
        inset.y = 0;
        fade_tex.pixelInset = inset;
        
    }
    
   
     public virtual void click_on() {   
        //click on
        int i;
        bool hit;
        for( i = 0; i < Input.touches.Length ; i++){
            hit = guiTexture.HitTest(Input.touches[i].position);
            
            if ((Input.touches[i].phase == TouchPhase.Began)){
                if(hit){
                    start_fade = true;
                    // The button turns grey to show the touch was taken.
                    guiTexture.color =  Color.grey;
                }
            }
        }
     }
    
    
    
    public virtual void fade_out()   {
        
        // Alpha rises a fifth per second, so the scene loads after about 2.5 seconds.
        alpha_Value += Mathf.Clamp01((Time.deltaTime / 5));
        Color color = fade_tex.color;
        color.a = alpha_Value;
        fade_tex.color = color; 
         
		if (alpha_Value > 0.5 ) { Application.LoadLevel(1); }
        
    }
    
        
    
    public virtual void gif() {
        delay ++;
        // Picture 1 holds for 50 calls and any other picture for 5. At start, picture 1 shows for
        // 50 calls. The count then moves to 1, which shows picture 1 for 50 more. After that come
        // 5-call steps through the rest, before the sequence wraps to 0.
        if (picture == pictureArray[1] ) {  for_delay = 50;}else {  for_delay = 5;  }
        if (delay % for_delay == 0 ) {
        
            count ++ ;
            // Wrapping the count keeps the index inside the array.
            if (count == pictureArray.Length) {count = 0;}
        
            picture = pictureArray[count];
            
            delay = 0;  
        }
    }
    


	public virtual void Main() {}
}

/* eof */
