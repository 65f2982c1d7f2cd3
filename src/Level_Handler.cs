/*
 * At Start, reads Level_No stored by Level4 and activates the first n−1 spawn objects for level n
 * from 2 to 8.
 */
using UnityEngine;

[System.Serializable]
public class Level_Handler : MonoBehaviour 
{
	/// <summary>
	/// Spawn groups in unlock order; index k is active from level k + 2 onward.
	/// </summary>
	public GameObject[] spawn;
	
	public virtual void Start ()
	{
		Handle_Levels();
	}
	
	public virtual void Update ()
	{
		
	}
	 public virtual void Handle_Levels()
	{
		// Level 1, a missing key (0) or any value above 8 activates nothing; e.g. Level_No 5
		// enables spawn[0] to spawn[3], and level 8 needs at least seven entries in spawn.
		int i =PlayerPrefs.GetInt("Level_No");
		if(i == 2)
			spawn[0].SetActive(true);
		else if(i == 3)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
		}
		else if(i == 4)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
			spawn[2].SetActive(true);
		}
		else if(i == 5)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
			spawn[2].SetActive(true);
			spawn[3].SetActive(true);
		}
		else if(i == 6)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
			spawn[2].SetActive(true);
			spawn[3].SetActive(true);
			spawn[4].SetActive(true);
		}
		else if(i == 7)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
			spawn[2].SetActive(true);
			spawn[3].SetActive(true);
			spawn[4].SetActive(true);
			spawn[5].SetActive(true);
		}
		else if(i == 8)
		{
			spawn[0].SetActive(true);
			spawn[1].SetActive(true);
			spawn[2].SetActive(true);
			spawn[3].SetActive(true);
			spawn[4].SetActive(true);
			spawn[5].SetActive(true);
			spawn[6].SetActive(true);
		}
	}
	public virtual void Handle_Enemies()
	{
		
	}
	public virtual void Main() {}
}
