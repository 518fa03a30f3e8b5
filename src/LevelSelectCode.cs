/*
 * At scene start, sets gravity to 3 and shows only the world object matching the current world of
 * the selected set: the player pack if pp, xl if xl, otherwise the main set. The completed levels
 * for that set are printed for logging.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectCode : MonoBehaviour
{
	public GameObject level1;
	
	public GameObject level2;
	
	public GameObject level3;
	
	public GameObject level4;
	
	public bool pp;
	
	public bool xl;
	
	public LevelSelectCode()
	{
	}

	public virtual void Start()
	{
		Globals.gravity = 3;
		if (LevelsComplete().Length > 0)
			foreach(string line  in LevelsComplete())
			{
				print(line);
			}
		level1.SetActive(false);
		level2.SetActive(false);
		level3.SetActive(false);
		level4.SetActive(false);
		// A world number outside 1 to 4 leaves all four objects hidden.
		if (CurrentWorld() == 1)
		{
			level1.SetActive(true);
		}
		if (CurrentWorld() == 2)
		{
			level2.SetActive(true);
		}
		if (CurrentWorld() == 3)
		{
			level3.SetActive(true);
		}
		if (CurrentWorld() == 4)
		{
			level4.SetActive(true);
		}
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

	public virtual string[] LevelsComplete()
	{
		if (pp)
		{
			return Globals.pplevelscomplete;
		}
		else if (xl)
		{
			return Globals.xllevelscomplete;
		}
		else
		{
			return Globals.levelscomplete;
		}
	}

	public virtual void Main()
	{
	}
}
