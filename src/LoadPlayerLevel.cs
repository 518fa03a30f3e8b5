/*
 * Puts the guy at the origin with unit scale, starts the loader on room (0,0) and marks play as
 * started. It then posts the chosen level's ID to a remote page and prints the reply.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class LoadPlayerLevel : MonoBehaviour
{
	public ClickToChangeLevel loader;
	
	public GameObject guy;
	
	public LoadPlayerLevel()
	{
	}

	public virtual void Start()
	{
		StartCoroutine(LoadLevel());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator LoadLevel()
	{
		guy.transform.position = Vector2.zero;
		guy.transform.localScale = new Vector2(1, 1);
		Globals.currentlevel = new Vector2(10, 10);
		StartCoroutine(loader.ChangeLevel(Vector2.zero));
		Globals.firstroom = true;
		Globals.playing = true;
		// The request is posted after the loader has started, so play does not wait for the reply.
		WWWForm form = new WWWForm();
		form.AddField("LevelID", Globals.playerlevelid);
		string url = "http://www.levelhost.example/jrlevelplay.asp";
		WWW www = new WWW(url, form);
		yield return www;
		print(www.text);
		www.Dispose();
	}

	public virtual void Main()
	{
	}
}
