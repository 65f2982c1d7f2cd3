/*
 * Draws a day or night level map scaled from a 1024×768 layout, with a back button to the
 * Selection scene and eight level buttons. Level 1 is always open; level n from 2 to 8 is
 * clickable only when the PlayerPrefs key LevelR_n equals 1, otherwise a locked button with no
 * action is drawn in the same spot. Picking a level stores its number in Level_No, which
 * Level_Handler reads to enable spawns, destroys the Sound-tagged object, and loads Game_part5 or
 * its night variant Game_part5_N according to LevelSelection.day.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
[System.Serializable]
public class Level4 : MonoBehaviour 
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
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	Vector3 scale;
	public LevelSelection levelselection;
	public Texture nighttexture;
	public virtual void Start()
	{	
		levelselection = (LevelSelection)GetComponent("LevelSelection");
		// A Sound component must exist in the scene: waitforsound sends Play_FxSound to this
		// reference, and FindObjectOfType yields null when none is found.
		sound = (Sound)FindObjectOfType(typeof(Sound));
	}
	
	public virtual void OnGUI()
	{
		// Scale maps the 1024×768 design space onto the real screen; for example a 2048×1536
		// screen gives 2 on both axes, so a rect at x 110 draws at 220 pixels.
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// Every Rect below is in design coordinates because this matrix applies to all GUI drawing
		// until it is restored at the end.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin = skinn;
		// LevelSelection.day is a static flag set on the selection screen; day shows the skin's
		// box, night draws nighttexture over the full design area.
		if(LevelSelection.day)
			GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);
		else 
		if(!LevelSelection.day)
		GUI.DrawTexture(new Rect(0,0,originalWidth ,originalHeight),nighttexture);
		// Back returns to Selection without destroying the Sound object, unlike the level buttons.
		if(GUI.Button(new Rect(10, 620, 150,95), string.Empty))
		{	
			StartCoroutine(waitforsound());
			// The large activity indicator is shown on the handheld while the next scene loads.
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("Selection");
		}
			GUI.skin = skinn2;

		GUI.skin = skinn1;
			if(GUI.Button(new Rect(55, 235, 132, 107), string.Empty))
			{
				// Level_No is written before the load so the game scene can read which level was
				// picked.
				PlayerPrefs.SetInt("Level_No",1);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				// The Sound-tagged object is removed before entering gameplay.
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else 
				if(!LevelSelection.day)
					Application.LoadLevel("Game_part5_N");
			}
		
		//Level2
		GUI.skin = skinn2;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a level whose LevelR key was never
		// set counts as locked.
		if(PlayerPrefs.GetInt("LevelR_2")==1)
		{
			if(GUI.Button(new Rect(110, 450, 132, 107), string.Empty))
			{
				PlayerPrefs.SetInt("Level_No",2);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				if(LevelSelection.day)
					Application.LoadLevel("Game_part5");
				else if(!LevelSelection.day)
					Application.LoadLevel("Game_part5_N");
			}
		}
		//Level3
		GUI.skin = skinn3;
		if(PlayerPrefs.GetInt("LevelR_3")==1)
		{
		if(GUI.Button(new Rect(295, 580, 132, 107), string.Empty))
		{
			PlayerPrefs.SetInt("Level_No",3);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else if(!LevelSelection.day)
				Application.LoadLevel("Game_part5_N");
		}
	   }
		//Level4
		GUI.skin = skinn4;
		if(PlayerPrefs.GetInt("LevelR_4")==1)
		{
			if(GUI.Button(new Rect(420, 410, 132, 107), string.Empty))
			{
				PlayerPrefs.SetInt("Level_No",4);
				StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Destroy(GameObject.FindGameObjectWithTag("Sound"));
				if(LevelSelection.day)
					Application.LoadLevel("Game_part5");
				else if(!LevelSelection.day)
					Application.LoadLevel("Game_part5_N");
			}
		}
		
		//Level5
		GUI.skin = skinn5;
		if(PlayerPrefs.GetInt("LevelR_5")==1)
		{
		if(GUI.Button(new Rect(390, 186, 132, 107), string.Empty))
		{
			PlayerPrefs.SetInt("Level_No",5);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else if(!LevelSelection.day)
				Application.LoadLevel("Game_part5_N");
		}
		}
		
		//Level6
		GUI.skin = skinn6;
		if(PlayerPrefs.GetInt("LevelR_6")==1)
		{
		if(GUI.Button(new Rect(580, 310, 132, 107), string.Empty))
		{
			PlayerPrefs.SetInt("Level_No",6);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else if(!LevelSelection.day)
				Application.LoadLevel("Game_part5_N");
		}
		}
		
		//Level7
		GUI.skin = skinn7;
		if(PlayerPrefs.GetInt("LevelR_7")==1)
		{
		if(GUI.Button(new Rect(675, 160, 132, 107), string.Empty))
		{
			PlayerPrefs.SetInt("Level_No",7);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else if(!LevelSelection.day)
				Application.LoadLevel("Game_part5_N");
		}
		}
		//Level8
		GUI.skin = skinn8;
		if(PlayerPrefs.GetInt("LevelR_8")==1)
		{
		if(GUI.Button(new Rect(896, 170, 132, 107), string.Empty))
		{
			PlayerPrefs.SetInt("Level_No",8);
			StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Destroy(GameObject.FindGameObjectWithTag("Sound"));
			if(LevelSelection.day)
				Application.LoadLevel("Game_part5");
			else if(!LevelSelection.day)
				Application.LoadLevel("Game_part5_N");
		}
		}
		// The locked pass reuses the same rects as the unlocked buttons; for stored values 0 or 1
		// exactly one of the two buttons is drawn at each spot, while any other value draws
		// neither.
		GUI.skin = locked;
		
		//As next level is locked there will be no events on the following levels
		 
		//LEvel 2
		if(PlayerPrefs.GetInt("LevelR_2")==0)
		{
			// Its empty body makes the locked button visible but inert.
			if(GUI.Button(new Rect(110, 450, 132, 107), string.Empty))
			{
			}
		}
		
		//Level3
		if(PlayerPrefs.GetInt("LevelR_3")==0)
		{
			if(GUI.Button(new Rect(295, 580, 132, 107), string.Empty))
			{
			}
		}
		//Level4
		if(PlayerPrefs.GetInt("LevelR_4")==0)
		{
			if(GUI.Button(new Rect(420, 410, 132, 107), string.Empty))
			{
			}
		}
		//Level5
		if(PlayerPrefs.GetInt("LevelR_5")==0)
		{
			if(GUI.Button(new Rect(390, 186, 132, 107), string.Empty))
			{
			}
		}
		//Level6
		if(PlayerPrefs.GetInt("LevelR_6")==0)
		{
			if(GUI.Button(new Rect(580, 310, 132, 107), string.Empty))
			{
			}
		}
		//Level7
		if(PlayerPrefs.GetInt("LevelR_7")==0)
		{
			if(GUI.Button(new Rect(675, 160, 132, 107), string.Empty))
			{
			}
		}
		//Level8
		if(PlayerPrefs.GetInt("LevelR_8")==0)
		{
			if(GUI.Button(new Rect(896, 170, 132, 107), string.Empty))
			{
			}
		}
		
		// Restoring the saved matrix keeps the scaling from leaking into later GUI drawing.
		GUI.matrix = svMat; // restore matrix
	}
	/// <summary>
	/// Sends Play_FxSound to the Sound object, then waits one second; nothing runs after the wait.
	/// </summary>
	public virtual IEnumerator waitforsound()
	{
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds(1);
	}
	public virtual void Main() {}
}
