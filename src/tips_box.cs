/*
 * Opens a tip window when its texture is touched. With "tips_on" set to 1 and no window already
 * open from this box, a new touch clones the "level_tips" object. It also records this object's
 * name under "tips_no" for tips_render and sets show_tips, which tips_render clears on close.
 */
using UnityEngine;

[System.Serializable]
public class tips_box : MonoBehaviour
{
	public bool show_tips; // 화면 상에 표시 되고 있는지 확인
	public GameObject tips_t; // 본체 팁
	public GameObject tips_t_clone; // 복사본 생성
	

	public tips_box()
	{
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
		show_tips = false;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		bool hit;
		
		foreach (Touch touch in Input.touches) {
			
			hit = guiTexture.HitTest (touch.position);
			
			// show_tips keeps further touches from stacking more clones while one window is open.
			if (PlayerPrefs.GetInt ("tips_on") == 1 && show_tips == false) {
				if (hit && touch.phase == TouchPhase.Began) {
					on_tips_tex ();

					show_tips = true;
				}
			}
		}
	}
	
	// 팁박스 그래픽을 호출 창으로 복사
	public virtual void  on_tips_tex ()
	{
		PlayerPrefs.SetString ("tips_no", this.name);

		tips_t = GameObject.Find ("level_tips");
		tips_t_clone = (GameObject)Instantiate (tips_t, Vector3.zero, Quaternion.identity);
		// Zero scale lets pixelInset alone set the clone's size in pixels. A z of 4 puts it in
		// front of elements at -1 and -2 in draw order.
		tips_t_clone.guiTexture.transform.localScale = Vector3.zero;
		tips_t_clone.guiTexture.transform.position = Vector3.zero;
		Vector3 position = tips_t_clone.guiTexture.transform.position;
		position.z = 4;
		tips_t_clone.guiTexture.transform.position = position;
		Color color = tips_t_clone.guiTexture.color;
		color.a = 1;
		tips_t_clone.guiTexture.color = color;
		Rect inset = tips_t_clone.guiTexture.pixelInset;
		inset.width = Screen.width / 1.05f;
		tips_t_clone.guiTexture.pixelInset = inset;
		inset = tips_t_clone.guiTexture.pixelInset;
		inset.height = Screen.height / 1.63f;
		tips_t_clone.guiTexture.pixelInset = inset;
		inset = tips_t_clone.guiTexture.pixelInset;
		inset.x = Screen.width / 28;
		tips_t_clone.guiTexture.pixelInset = inset;
		inset = tips_t_clone.guiTexture.pixelInset;
		inset.y = Screen.height / 2;
		tips_t_clone.guiTexture.pixelInset = inset;
	}
}
