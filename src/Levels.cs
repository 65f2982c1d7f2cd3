/*
 * Draws a fixed five-level menu over bgtexture, scaled from a 1024×768 layout, with a back button
 * to mainmenu. Unlike Level4 there is no lock check or day/night choice: each button destroys the
 * Sound-tagged object and loads its scene, Level1 to Level5, directly.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Levels : MonoBehaviour 
{	
	private Sound sound;
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	Vector3 scale;
	public Texture bgtexture;
	public GUIStyle level1;
	public GUIStyle level2;
	public GUIStyle level3;
	public GUIStyle level4;
	public GUIStyle level5;
	public GUIStyle back;
	public virtual void Start()
	{	
		sound = (Sound)FindObjectOfType(typeof(Sound));
	}
	
	public virtual void OnGUI()
	{
		// Integer screen size is divided by a float, so the ratio keeps its fraction; a 1280×720
		// screen gives 1.25 by 0.9375.
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.DrawTexture(new Rect(0,0,originalWidth ,originalHeight),bgtexture);
		// Back does not destroy the Sound object, unlike the level buttons.
		if(GUI.Button(new Rect(10, 620, 150,98), string.Empty,back))
		{	
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("mainmenu");
		}
		
		// Rects for levels 1 to 4 match those in Level4; level 5 sits at 410,210 instead.
		if(GUI.Button(new Rect(55,235,132,107), string.Empty,level1))
		{
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			// The Sound-tagged object is removed before the level loads.
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			Application.LoadLevel("Level1");
		}
		if(GUI.Button(new Rect(110,450,132,107), string.Empty,level2))
		{
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			Application.LoadLevel("Level2");
		}
		if(GUI.Button(new Rect(295,580,132,107), string.Empty,level3))
		{
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			Application.LoadLevel("Level3");
		}
		if(GUI.Button(new Rect(420,410,132,107), string.Empty,level4))
		{
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			Application.LoadLevel("Level4");
		}
		if(GUI.Button(new Rect(410,210,132,107), string.Empty,level5))
		{
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			Application.LoadLevel("Level5");
		}
		
		// Restoring the matrix keeps this scaling from affecting later GUI drawing.
		GUI.matrix = svMat; // restore matrix
	}
	/// <summary>
	/// Plays the effect through the Sound reference found in Start, then waits one second.
	/// </summary>
	public virtual IEnumerator waitforsound()
	{
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds(1);
	}
	public virtual void Main() {}
}
