/*
 * Right-arrow twin of L_button, sharing the PlayerPrefs key "menu_select". Each new touch on its
 * texture reloads the value, steps it up through 1 to 9 with wrap-around and saves it. level_show
 * then reads the result.
 */
using UnityEngine;

[System.Serializable]
public class R_button : MonoBehaviour
{
	public int menu_select;

	public R_button()
	{
	}
	
	public virtual void  Awake ()
	{
		loading ();
		setting ();
	}
	 
	// Update is called once per frame
	public virtual void  Update ()
	{
		click_on ();
	}

	public virtual void  setting ()
	{
		Rect inset = this.guiTexture.pixelInset;
		// On an 800-wide screen x is 640, mirroring L_button's 13 pixels from the left edge.
		inset.x = Screen.width / 1.25f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.y = Screen.height / 3;
		this.guiTexture.pixelInset = inset;
		
		inset = this.guiTexture.pixelInset;
		inset.width = Screen.height / 12f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.height = Screen.height / 13f;
		this.guiTexture.pixelInset = inset;
		
		// A zero position makes pixelInset count pixels from the bottom-left corner, and z of -1
		// sets its draw order among GUI elements.
		this.transform.position = Vector3.zero;
		Vector3 position = this.transform.position;
		position.z = -1;
		this.transform.position = position;
	}
	
	// check State Turn On
	public virtual void  click_on ()
	{
		bool hit;
		
		foreach (Touch touch in Input.touches) {
			
			hit = guiTexture.HitTest (touch.position);
		
			if (touch.phase == TouchPhase.Began) {
				if (hit) {
					loading ();
					checking ();
					saving ();
				}
			}
		}
	}
	
	// setting menu_select to PlayerPrefs menu_select
	public virtual void  saving ()
	{
		PlayerPrefs.SetInt ("menu_select", menu_select);
	}
	
	// load for PlayerPrefs menu_select
	public virtual void  loading ()
	{
		menu_select = PlayerPrefs.GetInt ("menu_select");
	}
	
	// check button number 1 ~ 9 roof 
	public virtual void  checking ()
	{
		// 9 becomes 10 and then 1, and 0 (an unset key) becomes 1. A stored 10 is not raised and
		// wraps straight to 1.
		if (menu_select < 10)
			menu_select++;
		if (menu_select == 10)
			menu_select = 1;
	}
}
