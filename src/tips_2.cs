/*
 * Runs a second sliding panel at 600 px per second. It stores its open state in PlayerPrefs
 * "tips_on", which is 0 at start and 1 once open, and it shows no text. Start also builds a 3×4
 * grid of twelve hidden boxes.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class tips_2 : MonoBehaviour {
	
	public bool moving;
	
	public bool tips_on;
	public Texture2D tips_tex;
	public GUITexture _box;
	public GUITexture _box_clone;
	
	public int z =0;

	public void Start () {
		setting();
		PlayerPrefs.SetInt("tips_on", 0);
		this.tips_box();
	}

	public void Update () {
		StartCoroutine("click_on");
	}
	
	public void setting()
	{
		Rect inset = guiTexture.pixelInset;
		inset.x= Screen.width/28;
		inset.y= Screen.height/1.12f;
		inset.width = Screen.width/1.05f;
		inset.height = Screen.height/1.63f;
		guiTexture.pixelInset = inset;
		guiTexture.transform.position = Vector3.zero;
		Vector3 position = guiTexture.transform.position;
		position.z = 3;
		guiTexture.transform.position = position;
	}
	public IEnumerator click_on() {
		foreach(Touch touch in Input.touches){
			bool hit = guiTexture.HitTest(touch.position);
			if(!moving){
				if(hit && touch.phase == TouchPhase.Began){
					if(tips_on){
						// Waits one frame before writing the closed state. The open state is
						// written only after the slide ends.
						yield return null;
						PlayerPrefs.SetInt("tips_on", 0);
						tips_on = false;
						while(guiTexture.pixelInset.y< Screen.height/1.12f){
							moving = true;
							Rect inset = guiTexture.pixelInset;
							inset.y= guiTexture.pixelInset.y + Time.deltaTime*600;
							guiTexture.pixelInset = inset;
							yield return null;
						}
						moving=false;
						break;
					}
					if(!tips_on){
						while(guiTexture.pixelInset.y> Screen.height/2){
							moving = true;
							Rect inset = guiTexture.pixelInset;
							inset.y= guiTexture.pixelInset.y - Time.deltaTime*600;
							guiTexture.pixelInset = inset;
							yield return null;
						}
						tips_on = true;
						moving=false;
						PlayerPrefs.SetInt("tips_on", 1);
						break;
					}	
				}
			}
		
		}
	}
	/// <summary>
	/// z counts 1–12, so the names run "tips_001" to "tips_012". Alpha 0 and zero scale hide the
	/// boxes. Example: height 960 gives a first box at y 600, with rows 131.6 px and columns about
	/// 101.4 px apart.
	/// </summary>
	public void tips_box(){
		for(int j=0; j<3; j++){
			for(int i=0; i<4; i++){
				z++;
				_box_clone = (GUITexture)Instantiate(_box,Vector3.zero,Quaternion.identity);
				_box_clone.name = "tips_0"+z.ToString("00");
				_box_clone.guiTexture.transform.localScale = Vector3.zero;
				_box_clone.guiTexture.transform.position = Vector3.zero;
				Vector3 position = _box_clone.guiTexture.transform.position;
				position.z = 4;
				_box_clone.guiTexture.transform.position = position;
				Color color = _box_clone.guiTexture.color;
				color.a = 0;
				_box_clone.guiTexture.color = color;
				_box_clone.guiTexture.texture = tips_tex;
				Rect inset = _box_clone.guiTexture.pixelInset;
				// Screen.height is an int, so these divide as integers: 960 gives 80 × 64.
				inset.width = Screen.height/12;
				inset.height = Screen.height/15;
				inset.x = Screen.width/5.48f + (Screen.height/37.5f + Screen.height/12.66f)*i;
				inset.y = Screen.height/1.6f + Screen.height/18.24f*2.5f*j;
				_box_clone.guiTexture.pixelInset = inset;
			}
		}
	
	}
}
