/*
 * Shows and closes the tip window that tips_box opens. Start picks a texture from the object name
 * tips_box stored under "tips_no". Update starts off_tips each frame. On a new touch on the
 * window, off_tips slides it upward, clears show_tips on the named tips_box and destroys this
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tips_render : MonoBehaviour
{
	public Texture2D[] tips_tex;
	public int tips_no;
	public GameObject box;
	public string box_name;

	// Use this for initialization
	public virtual void  Start ()
	{
	    tips_no = check_no();
	    print(tips_no);
		// "tips_007" gives 7 and tips_tex[6], so tip 12 needs at least 12 textures in the array.
		this.guiTexture.texture = tips_tex[tips_no - 1];

	}
	 
	// Update is called once per frame
	public virtual void  Update ()
	{
		StartCoroutine(off_tips());
	}
	
	// GameObject 화면 상 위치 Setting
	public virtual void  setting ()
	{
		Rect inset = this.guiTexture.pixelInset;
		inset.x = Screen.width / 28;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.y = Screen.height / 2;
		this.guiTexture.pixelInset = inset;
		
		inset = this.guiTexture.pixelInset;
		inset.width = Screen.width / 1.05f;
		this.guiTexture.pixelInset = inset;
		inset = this.guiTexture.pixelInset;
		inset.height = Screen.height / 1.63f;
		this.guiTexture.pixelInset = inset;
		
		this.guiTexture.transform.position = Vector3.zero;
		Vector3 position = this.guiTexture.transform.position;
		position.z = 3;
		this.guiTexture.transform.position = position;
	}
	
	// 팁 숫자 확인
	public virtual int check_no ()
	{
		box_name = PlayerPrefs.GetString ("tips_no");
		switch (box_name) {
		case "tips_001":
			return 1;
		case "tips_002":
			return 2;
		case "tips_003":
			return 3;
		case "tips_004":
			return 4;
		case "tips_005":
			return 5;
		case "tips_006":
			return 6;
		case "tips_007":
			return 7;
		case "tips_008":
			return 8;
		case "tips_009":
			return 9;
		case "tips_010":
			return 10;
		case "tips_011":
			return 11;
		case "tips_012":
			return 12;
		}
		
		// Any other name, including an unset key, falls back to tip 1.
		return 1;
	}
	
	// 창 닫기
	public virtual IEnumerator off_tips ()
	{
		bool hit;
		
		foreach (Touch touch in Input.touches) {
			
			hit = guiTexture.HitTest (touch.position);
			
			if (hit && touch.phase == TouchPhase.Began) {
				// Moves up 600 pixels per second. At 480 high, a window opened at y 240 passes
				// about 429 in roughly a third of a second.
				while (this.guiTexture.pixelInset.y < Screen.height / 1.12f) {
					Rect inset = this.guiTexture.pixelInset;
					inset.y = this.guiTexture.pixelInset.y + Time.deltaTime * 600;
					this.guiTexture.pixelInset = inset;
					yield return null;
					
				}
								
				// 본체 bool값 되돌리기
				box = GameObject.Find (box_name);
				(box.GetComponent("tips_box") as tips_box).show_tips = false;
				// The tips_box named in box_name, read from PlayerPrefs in Start, can now open a
				// new window on its next touch.
				Destroy (this.gameObject);
			}
		}
	}
}
