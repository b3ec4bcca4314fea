/*
 * Runs one film tile in a guessing grid. Start sizes and places the tile by scene_no, puts an
 * outline copy at the same spot and marks the film solved if PlayerPrefs already holds it. Each
 * frame, keyboard text is matched against the film; a match sets correct, which guess_check saves
 * once before clearing check, after which a tick is shown once. A touch that starts anywhere puts
 * the tile back in the grid. A touch on this_tex enlarges it and opens the keyboard, or shows the
 * name image if the film is solved.
 */
using UnityEngine;

[System.Serializable]
public class movie_gui : MonoBehaviour {
	public AudioClip sound_effect_1;
	public bool play_SE_1 = true;
	
	/// <summary>
	/// imdb_no is both a guess that counts as correct and the PlayerPrefs key that marks this film
	/// solved.
	/// </summary>
	public string imdb_no = "0000001";
	public string film_name = " ";
	public int scene_no = 0;
	public string main_no = "0000";
	
	public GUITexture main_tex;
	public GUITexture this_tex;
	public GUITexture outline_tex;
	
	public bool clicked=false;
	
	public iPhoneKeyboard phone_keyboard;
	public string guess = "NO : ";
	
	public bool correct;
	public GUITexture correct_tex;
	public bool has_click = false;
	
	/// <summary>
	/// Grid rectangle cached by setting(), so outline_setting and show_tick can place things
	/// against the tile after click_on has enlarged and moved it.
	/// </summary>
	public float pixel_x;
	public float pixel_y;
	public float pixel_w;
	public float pixel_h;
	public bool check = true;
	
	public Texture name_tex;
	public GUITexture name_gui;
	public GUITexture name_gui_clone;
	
	public string tips = " ";
	
	/// <summary>
	/// Awake runs before Start, so the keyboard first opens prefilled with this text, not the field
	/// default.
	/// </summary>
	public void Awake () {
		guess = "留戲名";
	}
	
	public void Start () {
		setting();
		outline_setting();
		loading();
	}

	public void Update () {
		keyboard_check();
		if(check){guess_check();}
		if(!check&&!has_click){
		show_tick();
		}
		// setting and clearing clicked come before click_on, so a new touch first puts the tile
		// back in the grid and can then enlarge it again.
		foreach (Touch touch in Input.touches){
		if (touch.phase == TouchPhase.Began)
			{
				setting();
				clicked = false;
			}
		}
		click_on();
		if(name_gui_clone){
			// Alpha falls 0.2 per second, so it loses about 0.6 before show_name's 3-second
			// Destroy removes the object.
			if(name_gui_clone.guiTexture.color.a>0){
				Color color = name_gui_clone.guiTexture.color;
				color.a-=Time.deltaTime*0.2f;
				name_gui_clone.guiTexture.color = color;
			}
		}
	}
	
	/// <summary>
	/// Lays out four tiles per row, tile side w = Screen.height/9. Row 1 holds scene_no 1–4, row 2
	/// holds 5–8, row 3 holds 9–12. Example: height 900 gives w=100, and scene_no 6 gives x = 25 +
	/// 1*125 = 150, y = 50 + 100 + 15 = 165. A scene_no above 12 matches no branch and keeps the
	/// previous x and y.
	/// </summary>
	public void setting(){
		Rect inset = guiTexture.pixelInset;
		inset.width = Screen.height/9f;
		inset.height = Screen.height/9f;
		guiTexture.pixelInset = inset;
		// A zero position makes the inset plain pixels from the screen's bottom-left corner.
		transform.position = Vector3.zero;
		Vector3 position = transform.position;
		position.z = 0;
		transform.position = position;
		if(scene_no/4f < 1 || scene_no/4f == 1){
			inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.width/4 + (scene_no-1)*(guiTexture.pixelInset.width + guiTexture.pixelInset.width/4);
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = guiTexture.pixelInset.width/4 + 15;
			guiTexture.pixelInset = inset;
		}
		else if(scene_no/4f > 1 && scene_no/4f < 2 || scene_no/4f == 2){
			inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.width/4 + (scene_no -5)*(guiTexture.pixelInset.width + guiTexture.pixelInset.width/4);
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = guiTexture.pixelInset.width/2 + Screen.height/9f + 15;
			guiTexture.pixelInset = inset;
		}
		else if(scene_no/4f > 2 && scene_no/4f < 3 || scene_no/4f == 3){
			inset = guiTexture.pixelInset;
			inset.x = guiTexture.pixelInset.width/4 + (scene_no-9)*(guiTexture.pixelInset.width + guiTexture.pixelInset.width/4);
			guiTexture.pixelInset = inset;
			inset = guiTexture.pixelInset;
			inset.y = guiTexture.pixelInset.width*0.75f+ Screen.height/4.5f + 15;
			guiTexture.pixelInset = inset;
		}
		
		pixel_x = guiTexture.pixelInset.x;
		pixel_y = guiTexture.pixelInset.y;
		pixel_w = guiTexture.pixelInset.width;
		pixel_h = guiTexture.pixelInset.height;
	}
	/// <summary>
	/// Must run after setting, which fills pixel_x and pixel_y. The outline is slightly larger than
	/// the tile and sits 2 px lower.
	/// </summary>
	public void outline_setting(){
		GUITexture outline;
		outline = (GUITexture)Instantiate(outline_tex,transform.position,Quaternion.identity);
		Rect inset = outline.guiTexture.pixelInset;
		inset.x = pixel_x;
		inset.y = pixel_y - 2;
		inset.width = Screen.height/8.6f;
		inset.height = Screen.height/8.4f;
		outline.guiTexture.pixelInset = inset;
		Vector3 position = outline.transform.position;
		position.z = 1;
		outline.transform.position = position;
	}	
	
	public void click_on(){
		foreach(Touch touch in Input.touches){
			bool hit = this_tex.HitTest(touch.position);
			if(touch.phase == TouchPhase.Began){
				if(hit && !clicked){
			
					// tips.Update reads this name to find this tile and show its tips text.
					PlayerPrefs.SetString("tips_no", this.name);
					Rect inset = guiTexture.pixelInset;
					// The enlarged view is Screen.height/2.5 square, at a fixed spot whatever the
					// tile's grid position.
					inset.width = Screen.height/2.5f;
					inset.height = Screen.height/2.5f;
					guiTexture.pixelInset = inset;
					transform.position = Vector3.zero;
					inset = guiTexture.pixelInset;
					inset.x = Screen.width/6.5f;
					inset.y = Screen.height/2.005f;
					guiTexture.pixelInset = inset;

					if(check){
						keyboard_on();
					}
					clicked = true;
					if(!check&&correct){
						show_name();
					}
				}
			}
		}
	}
	
	public void keyboard_on(){
		phone_keyboard = iPhoneKeyboard.Open(guess, iPhoneKeyboardType.Default);
	}
	
	public void keyboard_check(){
		if(phone_keyboard!=null){
			if(phone_keyboard.active){
				// Cuts the typed text back to 16 characters every frame while the keyboard is
				// open.
				if(phone_keyboard.text.Length > 16){
					phone_keyboard.text = phone_keyboard.text.Substring(0, 16);
				}
			guess = phone_keyboard.text;
				// A guess is correct if it equals imdb_no exactly or contains film_name, ignoring
				// case. play_SE_1 makes the sound play once.
				if(guess==imdb_no||guess.ToLower().Contains(film_name.ToLower())){
					correct = true;
					if(play_SE_1){
						AudioSource.PlayClipAtPoint(sound_effect_1,transform.position);
						play_SE_1 = false;
					}
				}
			}
			// Dropping the reference once the keyboard is done stops further reads until
			// keyboard_on opens a new one.
			if(phone_keyboard.done){
				phone_keyboard = null;
			}
		}
	}
	
	public void guess_check(){
		// Clearing check right after saving stops Update from calling this again, so each solve is
		// counted once.
		if(correct){
			saving();
			check = false;
		}
	}
		
	public void saving(){
		PlayerPrefs.SetInt(imdb_no, 1);
		// GetInt returns 0 for a missing key, so the first solve stores 1.
		PlayerPrefs.SetInt("total_correct", PlayerPrefs.GetInt("total_correct")+1);
	}
	
	public void loading(){
		// A saved solve skips guess_check, so total_correct is not counted again, and the tick
		// shows on the first Update.
		if(PlayerPrefs.GetInt(imdb_no)==1){
			correct = true;
			check = false;
		}
	}
	
	public void show_tick(){
		GUITexture correct_check;
		correct_check = (GUITexture)Instantiate(correct_tex, transform.position, Quaternion.identity);
		Rect inset = correct_check.guiTexture.pixelInset;
		// Puts the tick a quarter of the tile in from its grid corner. has_click keeps this to one
		// copy.
		inset.x = pixel_x+pixel_w/4;
		inset.y = pixel_y+pixel_h/4;
		inset.width = Screen.height/15f;
		inset.height = Screen.height/15f;
		correct_check.guiTexture.pixelInset = inset;
		Vector3 position = correct_check.transform.position;
		position.z = 1;
		correct_check.transform.position = position;
		has_click = true;
	}
	
	public void show_name(){
		GameObject obj = new GameObject("name_gui_obj"+main_no);
		obj.AddComponent("GUITexture");
		name_gui_clone = obj.guiTexture;
	
		name_gui_clone.transform.position = Vector3.zero;
		name_gui_clone.guiTexture.texture = name_tex;
		Vector3 position = name_gui_clone.transform.position;
		position.z = 2;
		name_gui_clone.transform.position = position;
		// localScale gives the image its size as a fraction of the screen, 30% wide and 20% high.
		name_gui_clone.transform.localScale = new Vector3(0.3f, 0.2f, 1);
		
		Rect inset = name_gui_clone.guiTexture.pixelInset;
		inset.x = Screen.width/2.15f;
		inset.y = Screen.height/1.445f;
		// Screen.width is an int, so this is integer division: 1136/560 gives 2.
		inset.width = Screen.width/560;
		inset.height = Screen.width/560;
		name_gui_clone.guiTexture.pixelInset = inset;
		Destroy(obj, 3);
	}
}
