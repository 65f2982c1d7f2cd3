/*
 * Draws a level-select screen with Unity's immediate-mode GUI, laid out on a fixed 1024x768 canvas
 * that is stretched to the real screen on every OnGUI call. Start finds the Sound object that
 * waitforsound later messages to play the click effect. OnGUI paints a day or night background, a
 * button that returns to the "Selection" scene, and eight level buttons. Level 1 is always open,
 * while levels 2 to 8 open only when their "LevelB_" key in PlayerPrefs holds 1. Picking a level
 * stores its number under "Level_No" and loads the day or night game scene, chosen by
 * LevelSelection.day.
 */
using System;
using UnityEngine;
using System.Collections;
[Serializable]
public class Levels1 : MonoBehaviour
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
	/// Reference canvas size, set in the constructor. Every Rect in OnGUI is in these units, not in
	/// screen pixels.
	/// </summary>
	private float originalWidth;
	private float originalHeight;
	/// <summary>
	/// Per-axis stretch from the reference canvas to the current screen, recomputed at the start of
	/// each OnGUI call.
	/// </summary>
	private Vector3 scale;
	public LevelSelection levelselection;
	public Texture nighttexture;
	
	public Levels1 ()
	{
		originalWidth = 1024f;
		originalHeight = 768f;
	}
	
	public virtual void  Start ()
	{
		levelselection = (LevelSelection)this.GetComponent("LevelSelection");
		// waitforsound sends its message through this reference, so a Sound object must already
		// exist in the scene when Start runs.
		sound = (Sound)GameObject.FindObjectOfType(typeof(Sound));
	}
	
	public virtual void  OnGUI ()
	{
		
			
		// Screen.width is an int but originalWidth is a float, so this is float division. On a
		// 1280x720 screen, scale becomes (1.25, 0.9375), which stretches the canvas unevenly
		// instead of letterboxing it.
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		// Saved so the matrix can be restored at the end of OnGUI, which leaves GUI code drawn
		// after this script unscaled.
		var	oldMatrix = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			GUI.skin = skinn;
			// In day mode, the skin's box style covers the whole canvas as the backdrop. In night
			// mode, nighttexture is drawn over the same 1024x768 area instead.
			if(LevelSelection.day)
			GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);
			else if(LevelSelection.day == false)
				GUI.DrawTexture(new Rect(0,0,originalWidth,originalHeight),nighttexture);
			// Back button in the bottom-left corner. Unlike the level buttons, it leaves the
			// object tagged "Sound" alive.
			if(GUI.Button(new Rect (10, 620, 150, 95),string.Empty)){
				StartCoroutine(waitforsound()); 
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel ("Selection");
				}
			GUI.skin = skinn2;
	
			GUI.skin = skinn1;
		if(GUI.Button(new Rect (55, 235, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",1);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			// Removes the object tagged "Sound" before the game scene loads. Destroy takes effect
			// at the end of the current frame.
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			// The static LevelSelection.day flag picks the scene, so the background and the
			// destination always follow the same setting.
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn2;
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so every level from 2 up
		// shows as locked until its key is written. Only the value 1 unlocks a level.
		if(PlayerPrefs.GetInt("LevelB_2") == 1)
			if(GUI.Button(new Rect (110, 450, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",2);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn3;
		if(PlayerPrefs.GetInt("LevelB_3") == 1)
			if(GUI.Button(new Rect (295, 580, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",3);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn4;
		if(PlayerPrefs.GetInt("LevelB_4") == 1)
			if(GUI.Button(new Rect (420, 410, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",4);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn5;
		if(PlayerPrefs.GetInt("LevelB_5") == 1)
			if(GUI.Button(new Rect (390, 186, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",5);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn6;
		if(PlayerPrefs.GetInt("LevelB_6") == 1)
			if(GUI.Button(new Rect (580, 310, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",6);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn7;
		
		if(PlayerPrefs.GetInt("LevelB_7") == 1)
			if(GUI.Button(new Rect (675, 160, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",7);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		GUI.skin = skinn8;
		if(PlayerPrefs.GetInt("LevelB_8") == 1)
			if(GUI.Button(new Rect  (896, 170, 132, 107),string.Empty)){
			PlayerPrefs.SetInt("Level_No",8);
			StartCoroutine(waitforsound()); 
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			GameObject.Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)	Application.LoadLevel("Game_part2");
			else if(LevelSelection.day == false)	Application.LoadLevel("Game_part2_N");
		}
		// Locked buttons sit on the same Rects as levels 2 to 8, but they use the locked skin and
		// have empty bodies, so clicks on them do nothing. They are drawn only when the key is 0,
		// so a key holding any value other than 0 or 1 draws no button at that spot.
		GUI.skin = locked;
		if(PlayerPrefs. GetInt("LevelB_2") == 0)
			if(GUI.Button(new Rect (110, 450, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_3") == 0)
			if(GUI.Button(new Rect (295, 580, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_4") == 0)
			if(GUI.Button(new Rect (420, 410, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_5") == 0)
			if(GUI.Button(new Rect (390, 186, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_6") == 0)
			if(GUI.Button(new Rect (580, 310, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_7") == 0)
			if(GUI.Button(new Rect (675, 160, 132, 107),string.Empty)){
		}
		if(PlayerPrefs. GetInt("LevelB_8") == 0)
			if(GUI.Button(new Rect  (896, 170, 132, 107),string.Empty)){
		}
		// Puts back the matrix saved before scaling.
		GUI.matrix = oldMatrix;
	}
	
	
	/// <summary>
	/// Plays the click effect by name through SendMessage on the Sound component, then waits one
	/// second before the coroutine ends.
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
