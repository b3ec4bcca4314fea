/*
 * Shows one page of the menu. Every frame it rereads "menu_select" from PlayerPrefs, which
 * L_button and R_button write. It moves its texture on screen only while that value equals
 * this_num, and parks it off screen otherwise.
 */
using UnityEngine;

[System.Serializable]
public class level_show : MonoBehaviour
{
	public int menu_select;
	/// <summary>
	/// The page this object stands for, compared with the stored selection of 1 to 9.
	/// </summary>
	public int this_num = 1;

	// Use this for initialization
	public virtual void  Start ()
	{
		setting ();
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		loading ();
		check ();
	}
	
	public virtual void  setting ()
	{
		Rect inset = this.guiTexture.pixelInset;
		// Starts off screen at twice the screen size, so nothing shows until check runs.
		inset.x = Screen.width * 2;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.y = Screen.height * 2;
		this.guiTexture.pixelInset = inset;
	
		inset = this.guiTexture.pixelInset;
		inset.width = Screen.height / 2.245f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.height = Screen.height / 2.245f;
		this.guiTexture.pixelInset = inset;
		
		this.transform.position = Vector3.zero;
		Vector3 position = this.transform.position;
		position.z = -1;
		this.transform.position = position;
	}
	
	public virtual void  check ()
	{
		Rect inset;
		if (menu_select == this_num) {
			inset = this.guiTexture.pixelInset;
			// At 800 by 480 the shown page sits at about (113, 107), and setting sizes it at about
			// 214 pixels square.
			inset.x = Screen.width / 7.1f;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = Screen.height / 4.49f;
			this.guiTexture.pixelInset = inset;
		}
		if (menu_select != this_num) {
			inset = this.guiTexture.pixelInset;
			inset.x = Screen.width * 2;
			this.guiTexture.pixelInset = inset;
			inset = this.guiTexture.pixelInset;
			inset.y = Screen.height * 2;
			this.guiTexture.pixelInset = inset;
		}
	}
	
	public virtual void  loading ()
	{
		menu_select = PlayerPrefs.GetInt ("menu_select");
	}
}
