/*
 * Handles the Escape key by scene index. Scene 1 goes back to 0, and any later scene clears "tips"
 * and returns to scene 1. Scene 0 quits.
 */
using UnityEngine;

[System.Serializable]
public class return_button : MonoBehaviour
{
	public return_button()
	{
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (Application.loadedLevel != 0 && Application.loadedLevel < 2)
				Application.LoadLevel (Application.loadedLevel - 1);
			if (Application.loadedLevel != 0 && Application.loadedLevel > 1) {
				PlayerPrefs.SetString ("tips", " ");
				Application.LoadLevel (1);
			}
			
			if (Application.loadedLevel == 0)
				Application.Quit ();
		}
	}
}
