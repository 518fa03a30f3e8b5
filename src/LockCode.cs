/*
 * Guards a door that needs a set number of completed levels from the set chosen by playerpack or
 * xl. In the free build it blanks the counter and the sign asks for the full version. Otherwise it
 * shows how many levels remain, and removes itself and its sign once enough are complete.
 */
using UnityEngine;

[System.Serializable]
public class LockCode : MonoBehaviour
{
	public int value;
	
	public DynamicText dt;
	
	public SignpostCode sign;
	
	public bool playerpack;
	
	public bool xl;
	
	public LockCode()
	{
	}

	public virtual void Start()
	{
		if (Globals.free)
		{
			dt.SetText(System.String.Empty);
			if (sign)
			{
				sign.message = "buy the full version to unlock this door and play 16 more levels";
			}
		}
		else
		{
			dt.SetText(System.String.Empty + (value - GetLevelsComplete().Length));
			if (sign)
			{
				sign.message = "you need to beat " + (value - GetLevelsComplete().Length) + " more levels to open this door";
			}
			if (GetLevelsComplete().Length >= value)
			{
				if (sign)
				{
					Destroy(sign.gameObject);
				}
				Destroy(gameObject);
			}
		}
	}

	public virtual string[] GetLevelsComplete()
	{
		if (playerpack)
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

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
