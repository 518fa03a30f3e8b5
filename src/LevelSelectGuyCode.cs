/*
 * Moves the level-select character across a screen that wraps at ±9.6 in x and ±5.4 in y. Each
 * wrap counts as travel to a neighbouring world: that world's object is shown and its number
 * stored in the global for the set chosen by pp or xl.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectGuyCode : MonoBehaviour
{
	public int currentlevel;
	
	public GameObject level1;
	
	public GameObject level2;
	
	public GameObject level3;
	
	public GameObject level4;
	
	public bool pp;
	
	public bool xl;
	
	public LevelSelectGuyCode()
	{
		currentlevel = 1;
	}

	public virtual void Start()
	{
		currentlevel = CurrentWorld();
	}

	public virtual void Update()
	{
		// Leaving past the right edge reappears at the left; world 1 leads to 2 and world 4 leads
		// to 3, while other worlds keep their number.
		if (!(transform.position.x <= 9.6f))
		{
			Vector3 pos = transform.position;
			pos.x = -9.6f;
			transform.position = pos;
			if (currentlevel == 1)
			{
				ChangeLevel(2);
			}
			if (currentlevel == 4)
			{
				ChangeLevel(3);
			}
		}
		if (!(transform.position.x >= -9.6f))
		{
			Vector3 pos = transform.position;
			pos.x = 9.6f;
			transform.position = pos;
			if (currentlevel == 2)
			{
				ChangeLevel(1);
			}
			if (currentlevel == 3)
			{
				ChangeLevel(4);
			}
		}
		// Vertical wraps ignore the current world: going below the bottom always leads to 3, and
		// going above the top always leads to 2.
		if (!(transform.position.y >= -5.4f))
		{
			Vector3 pos = transform.position;
			pos.y = 5.4f;
			transform.position = pos;
			ChangeLevel(3);
		}
		if (!(transform.position.y <= 5.4f))
		{
			Vector3 pos = transform.position;
			pos.y = -5.4f;
			transform.position = pos;
			ChangeLevel(2);
		}
	}

	public virtual void ChangeLevel(int level)
	{
		level1.SetActive(false);
		level2.SetActive(false);
		level3.SetActive(false);
		level4.SetActive(false);
		if (level == 1)
		{
			level1.SetActive(true);
		}
		else
		{
			if (level == 2)
			{
				level2.SetActive(true);
			}
			else
			{
				if (level == 3)
				{
					level3.SetActive(true);
				}
				else
				{
					// Any value other than 1, 2 or 3 shows level4.
					level4.SetActive(true);
				}
			}
		}
		currentlevel = level;
		SetCurrentWorld(level);
	}

	public virtual int CurrentWorld()
	{
		if (pp)
		{
			return Globals.currentppworld;
		}
		else if (xl)
		{
			return Globals.currentxlworld;
		}
		else
		{
			return Globals.currentworld;
		}
	}

	public virtual void SetCurrentWorld(int input)
	{
		if (pp)
		{
			Globals.currentppworld = input;
		}
		else if (xl)
		{
			Globals.currentxlworld = input;
		}
		else
		{
			Globals.currentworld = input;
		}
	}

	public virtual void Main()
	{
	}
}
