/*
 * Shows a looping animated button for one level and reveals it only when the menu choice matches
 * to_level and enough answers are saved as correct. Touching it fades a full-screen overlay in and
 * then loads that level's scene. Each frame, Update first checks the unlock, then steps the
 * animation, then reads the menu choice. It then places the button and handles touches. Once
 * start_fade is set, it also runs the fade.
 */
using System;
using UnityEngine;

[Serializable]
public class level_button : MonoBehaviour {
    public bool play_SE = true;
    public float alpha_Value;
    public GUITexture fade_tex;
    public bool start_fade;
    public Texture[] pictureArray;
    private Texture picture;
    private int delay;
    private int count;

    
    public int to_level = 1;
    public int menu_select;
    public bool pass;

    public virtual void Awake() {
        
        // This reads element 0, so pictureArray needs at least one entry.
        guiTexture.texture = pictureArray[0];
        
        Color color = fade_tex.color;
        color.a = 0;
        fade_tex.color = color;
        
    }

    public virtual void Start() { setting(); }

    public virtual void Update() {
        // Both conditions together mean total_correct is at least (to_level - 1) * 5. For example,
        // to_level 3 needs 10, and level 1 is always open. Once set, pass is never cleared.
        if(PlayerPrefs.GetInt("total_correct") > ((to_level - 1) * 5) |  PlayerPrefs.GetInt("total_correct") == ((to_level - 1) * 5) ) { pass = true; }
        gif();
        
        loading();
        check();
        click_on();
        if (start_fade) { fade(); }
    }
    
    
    
    
    public virtual void setting()   {
        Rect inset = fade_tex.pixelInset;
        // The overlay is five times the screen in each direction, so it covers the whole view.
        inset.height = Screen.height * 5;
        inset.width = Screen.width * 5;
        fade_tex.pixelInset = inset;
        fade_tex.transform.position = Vector3.zero;
        Vector3 position = fade_tex.transform.position;
        // The overlay gets z 1, above the button's 0, so it draws in front of it.
        position.z = 1;
        fade_tex.transform.position = position;
        inset = fade_tex.pixelInset;
        inset.x = 0;
        inset.y = 0; 
        fade_tex.pixelInset = inset;
        
        gui_setting();
    }
    
    
    
    public virtual void click_on() {
        //click on
        
        int i;
        bool hit;
        for( i = 0; i < Input.touches.Length ; i++){
            hit = guiTexture.HitTest(Input.touches[i].position);
            
            if ((Input.touches[i].phase == TouchPhase.Began)){
                if(hit){
                    // Once set, start_fade stays true, so the fade runs every frame until the
                    // scene loads.
                    start_fade = true;
                    if(play_SE) {
                        play_SE = false;
                    }
                }
            }
        }
    }
    
    
    
    
    
    public virtual void fade()   {
        
        // Alpha grows by a fifth per second, so it passes 0.5 after about 2.5 seconds. With
        // to_level 2, the scene loaded is Level_2.
        alpha_Value += Mathf.Clamp01((Time.deltaTime / 5));
        Color color = fade_tex.color;
        color.a = alpha_Value;
        fade_tex.color = color; 
         
        
        PlayerPrefs.SetString("tips_no", "0000");
        if (alpha_Value >.5 ) { Application.LoadLevel("Level_" + to_level.ToString()); }
        
    }

    
    public virtual void gif() {
        delay ++;
        // The frame steps once every 10 Update calls and wraps back to 0 after the last picture.
        if (delay % 10 == 0 ) {
        
            count ++ ;
            if (count == pictureArray.Length) {count = 0;}
        
            picture = pictureArray[count];
            guiTexture.texture = picture;  
            
            delay = 0;  
        }
    }
    
    
    
    
    public virtual void gui_setting()   {
        // image setting
        
            Rect inset = guiTexture.pixelInset;
            // Offsets of twice the screen size start the button off-screen until check moves it
            // in.
            inset.x = Screen.width * 2;
            inset.y = Screen.height * 2;
        
            inset.width = Screen.height / 7 * 1.55f;
            inset.height = Screen.height / 7;
            guiTexture.pixelInset = inset;
        
            transform.position = Vector3.zero;
            Vector3 position = transform.position;
            position.z = 0;
            transform.position = position;
        
    }


    public virtual void check() {

        // When this level is selected but not yet unlocked, neither branch runs and the button
        // stays where it was.
        if(menu_select == to_level && pass ) 
        {
            
            Rect inset = guiTexture.pixelInset;
            inset.x = Screen.width / 3.55f;
            inset.y = Screen.height / 16.6f;
            guiTexture.pixelInset = inset;
            
        }

        if(menu_select != to_level )
        {
            
            Rect inset = guiTexture.pixelInset;
            inset.x = Screen.width * 2;
            inset.y = Screen.height * 2;
            guiTexture.pixelInset = inset;
            
        } 

    }
     


    public virtual void loading() {
        menu_select = PlayerPrefs.GetInt("menu_select");
        
    }


	public virtual void Main() {}
}
/* eof */
