/*
 * Runs a key room without the engine: the constructor builds and starts the guy, the counter, the
 * loader and one key per holder, then runs a frame. Word turns one command into an event plus
 * frames. Flag words set Globals for the first frame only, and any other word hits the next
 * untouched key with a collider tagged by that word.
 */
using System.Collections.Generic;
using UnityEngine;

// A room with the guy, the key counter, a loader and keys, each under a holder at its grid spot.
public class KeysScene
{
	public GuyCode guy;

	public KeyCountTextCode counter;

	public ClickToChangeLevel loader;

	public List<KeysCode> keys = new List<KeysCode>();

	/// <summary>
	/// Index of the next key a tag word hits; Program.Keys builds one key per tag word, so it stays
	/// within keys there.
	/// </summary>
	private int touched;

	public KeysScene(int count)
	{
		Globals.playing = true;
		guy = Scenes.Make<GuyCode>("Guy");
		guy.roomentrance = new Vector2(0, 0.32f);
		guy.transform.position = guy.roomentrance + new Vector2(1, 0);
		counter = Scenes.Make<DynamicText>("keycount").gameObject.AddComponent<KeyCountTextCode>();
		loader = Scenes.Make<ClickToChangeLevel>("loader");
		for (int n = 0; n < count; n++)
		{
			KeysCode key = Scenes.Make<KeysCode>("key");
			key.transform.parent = new GameObject("keyholder").transform;
			// The key's local position is still zero, so it starts at its holder: key 1 is at
			// (1.92, 0.64).
			key.transform.parent.position = new Vector2(0.32f * (4 + 2 * n), 0.64f);
			key.gameObject.AddComponent<SpriteRenderer>();
			key.gameObject.AddComponent<AudioSource>();
			key.curve = AnimationCurve.Linear(0, 0, 1, 1);
			keys.Add(key);
			key.Start();
		}
		counter.Start();
		Frame();
	}

	public virtual void Frame()
	{
		foreach (KeysCode key in keys)
		{
			key.Update();
		}
		counter.Update();
	}

	// A tag word touches the next key; the others set what the game sets for one frame.
	public virtual void Word(string word, int frames)
	{
		if (word == "save")
		{
			Globals.saveblocks = true;
		}
		else if (word == "level")
		{
			loader.StartCoroutine(loader.ChangeLevel(Globals.currentlevel + new Vector2(1, 0)));
		}
		else if (word == "reset" || word == "entrance" || word == "gameover")
		{
			Globals.playing &= word != "gameover";
			Globals.reset = true;
			if (word == "entrance")
			{
				guy.transform.position = guy.roomentrance;
			}
		}
		else
		{
			GameObject other = new GameObject(word);
			other.tag = word;
			keys[touched++].OnTriggerEnter2D(other.AddComponent<Collider2D>());
		}
		Frame();
		Globals.saveblocks = false;
		Globals.reset = false;
		guy.transform.position = guy.roomentrance + new Vector2(1, 0);
		// Starts at 1 because one frame has already run, so frames of 0 or 1 both give a single
		// frame.
		for (int n = 1; n < frames; n++)
		{
			Frame();
		}
	}
}
