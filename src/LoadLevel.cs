/*
 * Loads the level text named by Globals.leveltoload from Resources, splits it on '|' into the
 * world code, then starts the loader at room (0,0) and marks play as started.
 */
using UnityEngine;

[System.Serializable]
public class LoadLevel : MonoBehaviour
{
	public string level;
	
	public ClickToChangeLevel loader;
	
	public LoadLevel()
	{
	}

	public virtual void Start()
	{
		TextAsset txt = Resources.Load("Levels/" + Globals.leveltoload) as TextAsset;
		level = txt.text;
		print(level);
		Globals.worldcode = level.Split('|');
		Globals.currentlevel = new Vector2(10, 10);
		StartCoroutine(loader.ChangeLevel(Vector2.zero));
		Globals.playing = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
