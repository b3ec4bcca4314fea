/*
 * Runs a tips panel that slides up and down at 300 px per second. Each frame it reads tips_no from
 * PlayerPrefs, finds the tile with that name and copies its tips text, wrapped by check_tips, into
 * m. Update starts the click_on coroutine every frame, and turn_on decides whether the tips_obj
 * text object exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tips : MonoBehaviour {
	public bool turn_on; 
	public string m = " ";
	public GameObject movie;
		
	public bool moving;
	
	public GameObject tips_obj;

	public void Start () {
		setting();
	}

	public void Update () {
		// "0000" means no tile is chosen, so m keeps its last value.
		if(PlayerPrefs.GetString("tips_no")!="0000"){
			movie = GameObject.Find(PlayerPrefs.GetString("tips_no"));
			m = (movie.GetComponent("movie_gui") as movie_gui).tips;
			m = check_tips(m);
		}
		StartCoroutine("click_on");  
		if(!tips_obj && turn_on){
			show_tips();
		}
		if(tips_obj && !turn_on){
			delete_tips();
		}
	}
	
	public void setting(){
		turn_on = false;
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
	
	/// <summary>
	/// A touch on the panel while idle closes it if open or opens it if closed. Closing clears
	/// turn_on first, so the text goes before the slide. Opening sets turn_on only when the panel
	/// arrives. Any other touch that starts while turn_on is set also closes it.
	/// </summary>
	public IEnumerator click_on() {
		foreach(Touch touch in Input.touches){
			bool hit = guiTexture.HitTest(touch.position);
			if(!moving){
				if(hit && touch.phase == TouchPhase.Began){
					if(turn_on && tips_obj){
						turn_on = false;
						// Example: height 960 moves between y 857 and 480, about 1.26 s at 300 px
						// per second.
						while(guiTexture.pixelInset.y< Screen.height/1.12f){
							yield return null;
							Rect inset = guiTexture.pixelInset;
							inset.y= guiTexture.pixelInset.y + Time.deltaTime*300;
							guiTexture.pixelInset = inset;
							moving = true;
						}
						moving=false;
						break;
					}
					if(!turn_on &&!tips_obj){
						while(guiTexture.pixelInset.y> Screen.height/2){
							yield return null;
							Rect inset = guiTexture.pixelInset;
							inset.y= guiTexture.pixelInset.y - Time.deltaTime*300;
							guiTexture.pixelInset = inset;
							moving = true;
						}
						moving=false;
						turn_on = true;
						break;
					}	
				}
			}
		}
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began && turn_on){
				turn_on = false;
				while(guiTexture.pixelInset.y< Screen.height/1.12f){
					yield return null;
					Rect inset = guiTexture.pixelInset;
					inset.y= guiTexture.pixelInset.y + Time.deltaTime*300;
					guiTexture.pixelInset = inset;
					moving = true;
				}	
				moving=false;
			}
		}

	}
	
	public void show_tips(){
		tips_obj = new GameObject("tips_obj");
		tips_obj.AddComponent("GUIText");
		tips_obj.guiText.material.color = Color.black;
		tips_obj.guiText.text = m;
		tips_obj.guiText.transform.position = Vector3.zero;
		Vector3 position = tips_obj.guiText.transform.position;
		position.z = 4;
		tips_obj.guiText.transform.position = position;
		// Font size and offset scale with the screen, and the offset places the text inside the
		// panel.
		tips_obj.guiText.fontSize = Screen.width/14;
		Vector2 offset = tips_obj.guiText.pixelOffset;
		offset.x = Screen.width/28 + Screen.width/5;
		offset.y = Screen.height/1.07f;
		tips_obj.guiText.pixelOffset = offset;
	}
	
	public void delete_tips(){
		Destroy(tips_obj);
	}
	
	public string check_tips(string tips_s){
		// A line break goes in after every 6 characters. The index 6*i+i-1 allows for the i-1
		// breaks already added. With 14 characters, N is 2 and one break goes in at index 6, so a
		// last partial line gets no break.
		int N = 0;
		if(tips_s.Length >6){
			N = tips_s.Length/6;
		}
		print(N);
		for(int i=1; i<N; i++){
			tips_s = tips_s.Insert(6*i+i-1, "\n");
		}
		return tips_s;
	}
}
