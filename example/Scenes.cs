/*
 * Sets up one scene per method for Program and the tests. Each method makes its GameObjects with
 * Make and links the fields the scripts read. LevelSelect, Level, Play and Kongregate run Start in
 * order before returning the piece the caller inspects. Lock, List and Image leave their first
 * calls to the caller, so Lock's playerpack and xl can be set before Start.
 */
using TMPro;
using UnityEngine;

// Builds a scene's objects, wires them as the editor would and calls what Unity calls on start.
public static class Scenes
{
	public static T Make<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static LevelSelectGuyCode LevelSelect(string pack, int world, string[] done)
	{
		LevelSelectCode select = Make<LevelSelectCode>("levelselect");
		LevelSelectGuyCode guy = Make<LevelSelectGuyCode>("guy");
		// Any pack name other than pp or xl, such as main, leaves both flags false and fills the
		// main pack's completed list.
		select.pp = guy.pp = pack == "pp";
		select.xl = guy.xl = pack == "xl";
		guy.SetCurrentWorld(world);
		if (guy.pp)
		{
			Globals.pplevelscomplete = done;
		}
		else if (guy.xl)
		{
			Globals.xllevelscomplete = done;
		}
		else
		{
			Globals.levelscomplete = done;
		}
		select.level1 = guy.level1 = new GameObject("level1");
		select.level2 = guy.level2 = new GameObject("level2");
		select.level3 = guy.level3 = new GameObject("level3");
		select.level4 = guy.level4 = new GameObject("level4");
		select.Start();
		guy.Start();
		return guy;
	}

	public static int Shown(LevelSelectGuyCode guy)
	{
		GameObject[] groups = { guy.level1, guy.level2, guy.level3, guy.level4 };
		// Groups count from 1; no active group gives 0, since FindIndex returns -1.
		return System.Array.FindIndex(groups, g => g.activeSelf) + 1;
	}

	public static void Move(LevelSelectGuyCode guy, string edge)
	{
		Vector3 pos = guy.transform.position;
		// right and left set x to 9.7 or -9.7, and up and down set y to 5.5 or -5.5; any other
		// word keeps the position and only runs Update.
		pos.x = edge == "right" ? 9.7f : edge == "left" ? -9.7f : pos.x;
		pos.y = edge == "up" ? 5.5f : edge == "down" ? -5.5f : pos.y;
		guy.transform.position = pos;
		guy.Update();
	}

	public static ListEntryCode List()
	{
		// Set by hand because Camera.main is a plain static field in the stub.
		Camera.main = Make<Camera>("Main Camera");
		GameObject notice = new GameObject("xlonly");
		notice.SetActive(false);
		Camera.main.gameObject.AddComponent<PopulateListCode>().xlonly = notice;
		GameObject level = new GameObject("level");
		level.SetActive(false);
		// The hidden level object becomes child 0 of loader, which Program and the tests read with
		// GetChild(0).
		level.transform.parent = new GameObject("loader").transform;
		ListEntryCode entry = Make<ListEntryCode>("entry");
		entry.nametext = Make<TextMeshPro>("name");
		entry.creatortext = Make<TextMeshPro>("creator");
		entry.ratingtext = Make<TextMeshPro>("rating");
		entry.votestext = Make<TextMeshPro>("votes");
		entry.difficultytext = Make<TextMeshPro>("difficulty");
		entry.completiontext = Make<TextMeshPro>("completion");
		entry.star = Make<SpriteRenderer>("star");
		entry.checkmark = new GameObject("checkmark");
		entry.padlock = new GameObject("padlock");
		return entry;
	}

	// The mouse goes down at the screen's centre and up drag pixels lower.
	public static void Tap(ListEntryCode entry, float drag)
	{
		// Integer halves: the default 1920 by 1080 screen gives (960, 540).
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		entry.OnMouseDown();
		// Changes the static field in place, so OnMouseUp sees the moved position.
		Input.mousePosition.y -= drag;
		entry.OnMouseUp();
	}

	public static void Level(string name)
	{
		Globals.leveltoload = name;
		LoadLevel level = Make<LoadLevel>("level");
		level.loader = Make<ClickToChangeLevel>("loader");
		level.Start();
	}

	public static LoadLevelImage Image()
	{
		return Make<SpriteRenderer>("image").gameObject.AddComponent<LoadLevelImage>();
	}

	public static LoadPlayerLevel Play()
	{
		LoadPlayerLevel play = Make<LoadPlayerLevel>("play");
		play.loader = Make<ClickToChangeLevel>("loader");
		play.guy = new GameObject("Guy");
		play.guy.transform.position = new Vector2(3, 2);
		play.guy.transform.localScale = new Vector3(2, 2, 1);
		play.Start();
		return play;
	}

	public static KongregateAPI Kongregate(string userinfo)
	{
		KongregateAPI api = Make<KongregateAPI>("KongregateAPI");
		api.k = new GameObject("k");
		api.k.SetActive(false);
		api.Start();
		api.OnKongregateAPILoaded(userinfo);
		return api;
	}

	public static LockCode Lock(int value)
	{
		LockCode door = Make<DynamicText>("door").gameObject.AddComponent<LockCode>();
		door.dt = (DynamicText)door.GetComponent(typeof(DynamicText));
		door.sign = Make<SignpostCode>("sign");
		door.value = value;
		return door;
	}
}
