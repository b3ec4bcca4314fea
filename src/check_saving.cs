using UnityEngine;

[System.Serializable]
public class check_saving : MonoBehaviour
{
	public check_saving()
	{
	}
	
	// Use this for initialization
	public virtual void  Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	}
	
	/// <summary>
	/// This does nothing.
	/// </summary>
	public virtual void  loading ()
	{
	}
}
