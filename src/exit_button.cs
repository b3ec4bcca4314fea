/*
 * At Awake, picks one random picture for the button and lays it out as a square near the lower
 * left corner. The size and offsets scale with the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class exit_button : MonoBehaviour {
    public Texture[] pictureArray;
    private Texture picture;


    public virtual void Awake() {

        switch_logo();
        setting();

    }
    

    public virtual void Update()   {

    }


    public virtual void switch_logo() {

        // Random.Range with int arguments excludes the upper bound, so any index from 0 to
        // Length-1 can come up.
        picture = pictureArray[UnityEngine.Random.Range(0, pictureArray.Length)];
        guiTexture.texture = picture;
                
    }


    public virtual void setting() {
        Rect inset = guiTexture.pixelInset;
        // This is integer division, so a 768-pixel-high screen gives a 192-pixel square.
        inset.width = Screen.height / 4;
        inset.height = Screen.height / 4;
        guiTexture.pixelInset = inset;
        guiTexture.transform.position = Vector3.zero;
        
        inset = guiTexture.pixelInset;
        inset.x = Screen.width / 20f;
        inset.y = Screen.height / 20f;
        guiTexture.pixelInset = inset;
        
    }


	public virtual void Main() {}
}
/* eof */
