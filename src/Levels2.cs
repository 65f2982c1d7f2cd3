/*
 * Shows the second level-select screen, with the same 1024x768 layout, background rule and button
 * positions as Levels1. This screen reads unlock keys named "LevelP_" plus the level number and
 * loads "Game_part3" or its "_N" night variant. Start caches the Sound object, and OnGUI uses it
 * through waitforsound for each click sound. Every unlocked button writes "Level_No" before
 * loading, so the game scene must read that key to learn which level was picked.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Levels2 : MonoBehaviour
{
	
	private Sound sound;
	public GUISkin skinn;
	public GUISkin skinn1;
	public GUISkin skinn2;
	public GUISkin skinn3;
	public GUISkin skinn4;
	public GUISkin skinn5;
	public GUISkin skinn6;
	public GUISkin skinn7;
	public GUISkin skinn8;
	public GUISkin skinn9;
	public GUISkin skinn10;
	public GUISkin locked;
	/// <summary>
	/// Width and height of the design canvas. Button Rects are given in these units and scaled
	/// afterwards.
	/// </summary>
	private float originalWidth;
	private float originalHeight;
	/// <summary>
	/// Screen-to-canvas ratio per axis. z stays 1 so the matrix does not scale depth.
	/// </summary>
	private Vector3 scale;
	public LevelSelection levelselection;
	public Texture nighttexture;

	public Levels2 ()
	{
		originalWidth = 1024f;
		originalHeight = 768f;
	}
	
	public virtual void  Start ()
	{
		// GetComponent by string name returns null if no LevelSelection is on the same GameObject.
		// The day flag is read statically, not through this field.
		levelselection = (LevelSelection)this.GetComponent("LevelSelection");
		// FindObjectOfType returns the first active Sound it finds, or null if there is none.
		sound = (Sound)GameObject.FindObjectOfType(typeof(Sound));
	}
	
	public virtual void  OnGUI ()
	{
		
			
		// On a 2048x1536 screen, scale is (2, 2), so the level 1 button at (55, 235, 132, 107)
		// covers (110, 470, 264, 214) in pixels.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		var	oldMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			GUI.skin = skinn;
			// When day is false, nighttexture must be assigned, or the night backdrop has nothing
			// to draw.
			if(LevelSelection.day)
			GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);
			else if(LevelSelection.day == false)
				GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),nighttexture);
			// Returns to "Selection" without writing "Level_No".
			if(GUI.Button(new Rect (10, 620, 150, 95),string.Empty)){
				StartCoroutine(waitforsound()); 
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel ("Selection");
				}
			GUI.skin = skinn2;
			
	
			GUI.skin = skinn1;
		// Level 1 has no unlock check and is always clickable.
		if(GUI.Button(new Rect (55, 235, 132, 107),string.Empty)){
			// The game scene reads the level index from this key, which ranges from 1 to 8 on this
			// screen.
			PlayerPrefs.SetInt("Level_No",1);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			// Destroys the object tagged "Sound" only on the path into a game scene.
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn2;
		// An unlock key must hold exactly 1 for the level's own skin and click handling to appear.
		// A key that was never saved reads as 0.
		if(PlayerPrefs.GetInt("LevelP_2") == 1)
			if(GUI.Button(new Rect (110, 450, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",2);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn3;
		if(PlayerPrefs.GetInt("LevelP_3") == 1)
			if(GUI.Button(new Rect (295, 580, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",3);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn4;
		if(PlayerPrefs.GetInt("LevelP_4") == 1)
			if(GUI.Button(new Rect (420, 410, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",4);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn5;
		if(PlayerPrefs.GetInt("LevelP_5") == 1)
			if(GUI.Button(new Rect (390, 186, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",5);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn6;
		if(PlayerPrefs.GetInt("LevelP_6") == 1)
			if(GUI.Button(new Rect (580, 310, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",6);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn7;
		if(PlayerPrefs.GetInt("LevelP_7") == 1)
			if(GUI.Button(new Rect (675, 160, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",7);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		GUI.skin = skinn8;
		if(PlayerPrefs.GetInt("LevelP_8") == 1)
			if(GUI.Button(new Rect  (896, 170, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",8);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part3");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part3_N");
		}
		// Unlocked and locked buttons are drawn for the same positions, but their key tests are
		// exclusive, so at most one button occupies each spot. The locked ones only show the
		// locked skin.
		GUI.skin = locked;
		if(PlayerPrefs. GetInt("LevelP_2") == 0)
			if(GUI.Button(new Rect (110, 450, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_3") == 0)
			if(GUI.Button(new Rect (295, 580, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_4") == 0)
			if(GUI.Button(new Rect (420, 410, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_5") == 0)
			if(GUI.Button(new Rect (390, 186, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_6") == 0)
			if(GUI.Button(new Rect (580, 310, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_7") == 0)
			if(GUI.Button(new Rect (675, 160, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelP_8") == 0)
			if(GUI.Button(new Rect  (896, 170, 132, 107),string.Empty)){
		}
		// Restores the matrix saved before scaling.
		GUI.matrix = oldMatrix;
	}





 	/// <summary>
 	/// SendMessage calls Play_FxSound on the cached Sound object, and then the coroutine waits one
 	/// second.
 	/// </summary>
 	public virtual IEnumerator waitforsound ()
	{
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds(1);
	}
	
	
	public virtual void  Main ()
	{
	}
}
