using UnityEngine;
using System.Collections;

[System.Serializable]
public class ClickToChangeLevel : MonoBehaviour
{
	public ClickToChangeLevel()
	{
	}

	// Building the room from Globals.worldcode belongs to the larger game.
	public virtual IEnumerator ChangeLevel(Vector2 level)
	{
		if (Globals.currentlevel != level)
		{
			Globals.currentlevel = level;
		}
		yield break;
	}
}
