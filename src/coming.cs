/*
 * On Start, sets the size and place of a single texture in proportion to the screen and then
 * leaves it there.
 */
using UnityEngine;

[System.Serializable]
public class coming : MonoBehaviour
{
	public coming()
	{
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
		setting ();
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}

	public virtual void  setting ()
	{
		Rect inset = this.guiTexture.pixelInset;
		inset.x = Screen.width / 3.55f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.y = Screen.height / 16.6f;
		this.guiTexture.pixelInset = inset;
		
		inset = this.guiTexture.pixelInset;
		// Screen.height / 7 divides integers before scaling: at 480 high it is 68, so the width is
		// about 105 against a height of 68.
		inset.width = Screen.height / 7 * 1.55f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.height = Screen.height / 7;
		this.guiTexture.pixelInset = inset;
		
		this.transform.position = Vector3.zero;
		Vector3 position = this.transform.position;
		position.z = -1;
		this.transform.position = position;
	}
}
