/*
 * Shows a button that fades in once point_light has moved past x -10. Start lays it out through
 * the separately assigned button_tex and hides it. Update then raises its alpha and keeps its
 * texture set to the first picture.
 */
using System;
using UnityEngine;

[Serializable]
public class play_button : MonoBehaviour {

    public Transform point_light;
    public float alpha_Value;
    public GUITexture button_tex;
    public Texture[] pictureArray;
    private Texture picture;
    private int delay;
    private int count;

    public virtual void Awake() {
        alpha_Value = 0;

        Color color = guiTexture.color;
        color.a = alpha_Value;
        guiTexture.color = color;
    }


    public virtual void Start() {
        setting();
        
        Color color = guiTexture.color;
        color.a = 0;
        guiTexture.color = color;

    }
    

    public virtual void Update()   {
        
        // Fading stops once alpha reaches 2, which is about 10 seconds of growth at a fifth per
        // second.
        if(point_light.position.x > -10 && alpha_Value < 2 ) { fade_in(); }

        guiTexture.texture = pictureArray[0];

    }
     

    public virtual void setting() {

        Rect inset = button_tex.pixelInset;
        // Width and height both come from the screen height; 768 gives about 366 by 307 pixels.
        inset.width = Screen.height / 2.1f;
        inset.height = Screen.height / 2.5f;
        button_tex.pixelInset = inset;
        button_tex.transform.position = Vector3.zero;
        

        
        inset = button_tex.pixelInset;
        inset.x = Screen.width / 8f;
        inset.y = Screen.height / 2f;
        button_tex.pixelInset = inset;
        
    }

    public virtual void fade_in() {
        
        // Clamp01 limits each step to between 0 and 1 while the running alpha itself keeps
        // growing.
        alpha_Value += Mathf.Clamp01((Time.deltaTime / 5));
        Color color = guiTexture.color;
        color.a = alpha_Value;
        guiTexture.color = color;
        
        color = guiTexture.color;
        color.a = alpha_Value;
        guiTexture.color = color; 
    }
    
    
    
    public virtual void gif() {
        delay ++;
        // Every 50 calls this moves to the next picture, wrapping at the end. It only stores the
        // picture and does not assign it to the texture.
        if (delay % 50 == 0 ) {
        
            count ++ ;
            if (count == pictureArray.Length) {count = 0;}
        
            picture = pictureArray[count];
            
            delay = 0;  
        }
    }



	public virtual void Main() {}
}
/* eof */
