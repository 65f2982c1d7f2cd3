using UnityEngine;
[System.Serializable]
public class mobilebuttons : MonoBehaviour
{
	public bool forMobile;
	public GUITexture focus;
	public GUITexture shoot;
	// Use this for initialization
	public virtual void Start ()
	{
		// Lets Input.touches report every finger on screen at once, not only the first.
		Input.multiTouchEnabled = true;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(forMobile)
		{
			Touch[] touches = Input.touches;
		}
	}
	public virtual void Main()
	{
		GUI.Box(new Rect(10, 10, 100, 90), "Loader Menu");
	}
}
