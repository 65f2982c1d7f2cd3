/*
 * Each frame, orbits this object around the static target at a fixed distance, looking down at a
 * 42-degree pitch; LevelSelection reassigns target to follow the chosen animal.
 */
using UnityEngine;
[System.Serializable]
public class Cameramove : MonoBehaviour
{
	[System.NonSerialized]
	public static Transform target;
	public float distance = 10.0f;
	
	private float x= 0.0f;
	private float y= 0.0f;
	// Use this for initialization
	public virtual void Start ()
	{
		target = GameObject.FindGameObjectWithTag("0").transform;
	}
	
	public virtual void Update ()
	{
		// Yaw grows 0.5 degrees per frame, so orbit speed follows the frame rate.
		x+= 0.5f;
		
		Quaternion rotation = Quaternion.Euler(42, x, 0);
		Vector3 position =  rotation*new Vector3(0.0f,0.0f,-distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
	}
	public virtual void Main() {}
}
