/*
 * Lays out a square animated picture the same way at Start and loops through pictureArray on every
 * Update. The first picture stays up for 250 frames and each later one for 5 frames, after which
 * it returns to the first.
 */
using System;
using UnityEngine;

[Serializable]
public class main_gui_2 : MonoBehaviour {
    public Texture[] pictureArray;
    private Texture picture;
    private int delay;
    public int for_delay = 5;
    private int count;



	public virtual void Start() {
        // An empty pictureArray makes this index throw.
        guiTexture.texture = pictureArray[0];
        Rect inset = guiTexture.pixelInset;
        inset.width = Screen.height / 4f;
        inset.height = Screen.height / 4f;
        guiTexture.pixelInset = inset;
        transform.position = Vector3.zero;
        Vector3 position = transform.position;
        position.z = -1;
        transform.position = position;
        
        inset = guiTexture.pixelInset;
        inset.x = Screen.width / 3.5f;
        inset.y = Screen.height / 2f;
        guiTexture.pixelInset = inset;
    }


	public virtual void Update() {
        gif();
    }
    
    public virtual void gif() {
        delay ++;
        // The hold time depends on the frame currently shown, so only frame 0 gets the long pause.
        if (count == 0 ) {  for_delay = 250;}else {  for_delay = 5;  }
        
        if (delay % for_delay == 0 ) {
        
            count ++ ;
            if (count == pictureArray.Length) {count = 0;}
        
            picture = pictureArray[count];
            guiTexture.texture = picture;  
            
            delay = 0;  
        }
        
        // The array length is logged on every frame.
        print(pictureArray.Length);
    }

	public virtual void Main() {}
}
/* eof */
