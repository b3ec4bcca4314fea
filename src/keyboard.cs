using System;
using UnityEngine;

/// <summary>
/// Lets the player type a name of up to 16 characters with the on-screen keyboard. The typed name
/// is shown as a label.
/// </summary>
[Serializable]
public class keyboard : MonoBehaviour {

    
    private iPhoneKeyboard kb;  
    private string theName = "Enter your name";    
    
    public virtual void Update() {

        if(kb != null)
        {
         
            if(kb.active)
            {
                // Text past 16 characters is cut off every frame while the keyboard is open.
                if(kb.text.Length > 16)
                {
                    
                    kb.text = kb.text.Substring(0, 16);
                }
                
                theName = kb.text;
            }
            
            
            
            
            // Dropping the reference once the keyboard is done stops Update from reading it.
            if(kb.done){ kb = null; }
            
        }
    }
    
    public virtual void OnGUI() {
        
        // The keyboard opens with the current name as its starting text.
        if(GUI.Button(new Rect(8, 8, 128, 32), "Keyboard"))
            kb = iPhoneKeyboard.Open(theName, iPhoneKeyboardType.Default);

        GUI.Label(new Rect (86, 55, 128, 22),theName);
    }	

	public virtual void Main() {}
}
/* eof */
