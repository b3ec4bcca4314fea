/*
 * Once at Start, sizes this texture to a square a quarter of the screen height, with z -1, and
 * places it at 1/3.5 of the width and half the height. On a 1024 by 768 screen that gives 192
 * pixels at about x 292, y 384.
 */
using System;
using UnityEngine;

[Serializable]
public class main_gui : MonoBehaviour {




	public virtual void Start() {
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
        
    }

	public virtual void Main() {}
}
/* eof */
