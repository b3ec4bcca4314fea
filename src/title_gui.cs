/*
 * On Start, places the title texture once, sizing and positioning it from the screen dimensions,
 * and prints the screen size.
 */
using UnityEngine;

[System.Serializable]
public class title_gui : MonoBehaviour
{
	public title_gui()
	{
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
		setting ();
		print(Screen.width);
		print(Screen.height);

	}
	 
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	
	public virtual void  setting ()
	{
		Rect inset = this.guiTexture.pixelInset;
		inset.x = Screen.width / 5.98f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.y = Screen.height / 1.3f;
		this.guiTexture.pixelInset = inset;
		
		inset = this.guiTexture.pixelInset;
		inset.width = Screen.height / 2.3f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		// Integer division: at 480 high the height is 48, and the width is 480 / 2.3, about 209.
		inset.height = Screen.height / 10;
		this.guiTexture.pixelInset = inset;
		
		this.transform.position = Vector3.zero;
		Vector3 position = this.transform.position;
		// A z of -2 draws it behind elements at -1.
		position.z = -2;
		this.transform.position = position;
	}
}
