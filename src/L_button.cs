/*
 * Left arrow for a 1-to-9 menu selection kept in PlayerPrefs under "menu_select", the same key
 * R_button and level_show use. Awake reads the stored value and places the texture. Each new touch
 * on it reloads the value, steps it down with wrap-around and saves it back.
 */
using UnityEngine;

[System.Serializable]
public class L_button : MonoBehaviour
{
	public int menu_select;

	public L_button()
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
		inset.x = Screen.width / 60;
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
					// Reloading first picks up any change R_button saved since Awake, so both
					// arrows step the same shared value.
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
		// Steps down with wrap: 5 becomes 4, and 1 becomes 0 and then 9. An unset key, read as 0,
		// also gives 9.
		if (menu_select > 0)
			menu_select--;
		if (menu_select == 0)
			menu_select = 9;
	}
}
