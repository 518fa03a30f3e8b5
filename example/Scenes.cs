using UnityEngine;

// Builds the objects each scene holds, wires them as the editor would and calls what Unity calls on start.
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

	// The group shown, 1 to 4.
	public static int Shown(LevelSelectGuyCode guy)
	{
		GameObject[] groups = { guy.level1, guy.level2, guy.level3, guy.level4 };
		return System.Array.FindIndex(groups, g => g.activeSelf) + 1;
	}

	// Puts the guy just past that edge of the screen for one frame.
	public static void Move(LevelSelectGuyCode guy, string edge)
	{
		Vector3 pos = guy.transform.position;
		if (edge == "left" || edge == "right")
		{
			pos.x = edge == "right" ? 9.7f : -9.7f;
		}
		else
		{
			pos.y = edge == "up" ? 5.5f : -5.5f;
		}
		guy.transform.position = pos;
		guy.Update();
	}
}
