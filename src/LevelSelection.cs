/*
 * Runs the animal selection screen: counter (0 to 4) picks which of five GameObjects is active and
 * which scene the hunt button loads. Arrow buttons step counter, hide every animal, and point
 * Cameramove.target at the object tagged with the counter's digit, so the orbit camera follows the
 * new choice. The static day flag is toggled here by the Day and Night buttons, drives the
 * moonlight and ambient colour, and is read by Level4 after the scene changes. A hunt press stores
 * 1 to 5 under Selection and loads Levels, Levels1, Levels2, Levels3 or Levels4.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LevelSelection : MonoBehaviour 
{
	public GameObject boar;
	public GameObject bear;
	public GameObject pig;
	public GameObject stag;
	public GameObject rabbit;
	
	public GUISkin skinn;
	public GUISkin slection1;
	public GUISkin slection2;
	public GUISkin slection3;
	public GUISkin slection4;
	public GUISkin slection5;
	public GUISkin slection6;
	private Sound sound;
	/// <summary>
	/// Index of the shown animal, kept within 0 to 4 by the arrow guards; Start resets it to 0,
	/// matching Cameramove's initial tag "0".
	/// </summary>
	private int counter;
	/// <summary>
	/// Counter as text, used as the tag name for the camera target lookup.
	/// </summary>
	private string counerstring;
	
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	Vector3 scale;
	
	public GUIStyle huntbtn;
	
	public Light moonlight;
	
	[System.NonSerialized]
	public static bool day = true;
	public Texture daytext;
	public Texture daytextactv;
	public Texture nighttext;
	public Texture nighttextactv;
	public Texture dayfinal;
	public Texture nightfinal;
	
	public GUIStyle style;
	
	public virtual void Start()
	{
		sound = (Sound)FindObjectOfType(typeof(Sound));
		counter = 0;
		counerstring = counter.ToString();
	}
	
	public virtual void OnGUI()
	{
		scale.x = Screen.width/originalWidth; 
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin = slection3;
		// Each counter block both activates its animal and draws the hunt button, so visibility is
		// reasserted on every GUI event.
		if(counter ==0)
		{
			boar.SetActive(true);
			bear.SetActive(false);
			pig.SetActive(false);
			stag.SetActive(false);
			rabbit.SetActive(false);
			
			if(GUI.Button(new Rect(originalWidth - 210, originalHeight - 160, 190, 120), string.Empty,huntbtn))
			{	
				// Selection records the chosen animal as counter + 1.
				PlayerPrefs.SetInt("Selection",1);
			    StartCoroutine(waitforsound());
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
				Application.LoadLevel("Levels");
			}
		}
			
			// Applied on every GUI event, so the lighting follows day as soon as either button
			// sets it. The night ambient is a green tint.
			if(day)
			{
				moonlight.enabled = true;
				RenderSettings.ambientLight = Color.grey;
			}
			else if(!day)
			{
				moonlight.enabled = false;
				RenderSettings.ambientLight = new Color(0.1f,0.5f,0.1f,1);
			}
		
			// The button for the current mode shows its active texture: in day the Day button gets
			// daytextactv and Night gets nighttext, at night the reverse.
			if(day)
				nightfinal = nighttext;
			else 
				nightfinal = nighttextactv;
			// Night sets day to false, and Day sets it to true.
			if(GUI.Button(new Rect(originalWidth/2 + 50, originalHeight - 150, 160, 160), nightfinal, style))
				 day =false;
			
			if(day)
				dayfinal = daytextactv;
			else 
				dayfinal = daytext;
			if(GUI.Button(new Rect(originalWidth/2 - 130, originalHeight - 150, 160, 160), dayfinal, style))
				 day =true;
			
		GUI.skin = slection4;
		if(counter ==1)
		{
			boar.SetActive(false);
			bear.SetActive(true);
			pig.SetActive(false);
			stag.SetActive(false);
			rabbit.SetActive(false);
			 
		  if(GUI.Button(new Rect(originalWidth - 210, originalHeight - 160, 190, 120), string.Empty,huntbtn))
		   {	
			PlayerPrefs.SetInt("Selection",2);
		    StartCoroutine(waitforsound());
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			Handheld.StartActivityIndicator();
			Application.LoadLevel("Levels1");
		   }
		}
		GUI.skin = slection5;
		if(counter ==2)
		{
			boar.SetActive(false);
			bear.SetActive(false);
			pig.SetActive(true);
			stag.SetActive(false);
			rabbit.SetActive(false);
		     if(GUI.Button(new Rect(originalWidth - 210, originalHeight - 160, 190, 120), string.Empty,huntbtn))
		      {	
				PlayerPrefs.SetInt("Selection",3);
		    	StartCoroutine(waitforsound());
			    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			    Handheld.StartActivityIndicator();
				Application.LoadLevel("Levels2");
		       }
		}
		GUI.skin = slection6;
		if(counter ==3)
		{
			boar.SetActive(false);
			bear.SetActive(false);
			pig.SetActive(false);
			stag.SetActive(true);
			rabbit.SetActive(false);
			 
		    if(GUI.Button(new Rect(originalWidth - 210, originalHeight - 160, 190, 120), string.Empty,huntbtn))
		     {	
				PlayerPrefs.SetInt("Selection",4);
		    	StartCoroutine(waitforsound());
			    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			    Handheld.StartActivityIndicator();
				Application.LoadLevel("Levels3");
		       }
		}
		GUI.skin = slection6;
		if(counter ==4)
		{
			boar.SetActive(false);
			bear.SetActive(false);
			pig.SetActive(false);
			stag.SetActive(false);
			rabbit.SetActive(true);
			 
		    if(GUI.Button(new Rect(originalWidth - 210, originalHeight - 160, 190, 120), string.Empty,huntbtn))
		     {	
				PlayerPrefs.SetInt("Selection",5);
		    	StartCoroutine(waitforsound());
			    Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			    Handheld.StartActivityIndicator();
				Application.LoadLevel("Levels4");
		       }
		}
		 GUI.skin = slection1;
		GUI.Box(new Rect(0,60,originalWidth,106),string.Empty);
		// The upper bound keeps counter at most 4; e.g. from 3 a press gives 4, tag "4" and the
		// rabbit.
		if(counter < 4)
			if(GUI.Button(new Rect(860, 280, 114,200),string.Empty))
			{
				// All animals are hidden here; the matching counter block activates the new one on
				// the next GUI event, since those blocks already ran in this pass.
				boar.SetActive(false);
				bear.SetActive(false);
				pig.SetActive(false);
				stag.SetActive(false);
				rabbit.SetActive(false);
				
				counter = counter + 1;
				counerstring = counter.ToString();
				// A GameObject tagged with each digit from 0 to 4 must exist, otherwise the
				// transform access fails on a null result.
				Cameramove.target =  GameObject.FindGameObjectWithTag(counerstring).transform;
				sound.SendMessage("Play_FxSound");
			}
		
		 GUI.skin = slection2;
		// The lower bound keeps counter at least 0.
		if(counter > 0)
			if(GUI.Button(new Rect(45, 280, 114,200),string.Empty))
			{
				boar.SetActive(false);
				bear.SetActive(false);
				pig.SetActive(false);
				stag.SetActive(false);
				rabbit.SetActive(false);
				
				counter = counter -1;
				counerstring = counter.ToString();
				Cameramove.target =  GameObject.FindGameObjectWithTag(counerstring).transform;
				sound.SendMessage("Play_FxSound");	
			}
		
			
			GUI.skin = skinn;
		 if(GUI.Button(new Rect(10, 620, 150,95), string.Empty)){
			
			sound.SendMessage("Play_FxSound");
		// Main menu is loaded directly, without the coroutine or the activity indicator.
		Application.LoadLevel("mainmenu");}
		GUI.matrix = svMat; // restore matrix
	}
	public virtual IEnumerator waitforsound()
	{
		sound.SendMessage("Play_FxSound");
		yield return new WaitForSeconds(1);
	}
	public virtual void Main() {}
}
