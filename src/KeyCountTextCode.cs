/*
 * Fades the attached DynamicText in while the player holds at least one key, and out when they
 * hold none. Alpha moves by 0.1 each frame, so a full fade takes about ten frames.
 */
using UnityEngine;

[System.Serializable]
public class KeyCountTextCode : MonoBehaviour
{
	public bool show;
	
	public DynamicText dt;
	
	public int i;
	
	public KeyCountTextCode()
	{
	}

	public virtual void Start()
	{
		dt = (DynamicText)GetComponent(typeof(DynamicText));
		// Starts invisible so the first fade-in begins from zero.
		dt.color.a = 0;
	}

	public virtual void Update()
	{
		if (!show)
		{
			if (!(dt.color.a <= 0))
			{
				dt.color.a = dt.color.a - 0.1f;
			}
			if (Globals.keys > 0)
			{
				show = true;
			}
		}
		else
		{
			if (!(dt.color.a >= 1))
			{
				dt.color.a = dt.color.a + 0.1f;
			}
			if (Globals.keys < 1)
			{
				show = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
