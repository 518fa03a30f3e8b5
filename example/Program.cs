/*
 * Runs one scene per command line: args[0] picks the command, Scenes builds and starts the scene,
 * and the rest of args feed it values, moves, words, taps or level ids. Then it prints the state
 * the scene leaves in Globals and in its objects. With no arguments or an unknown command it
 * prints a pointer to the readme and exits with code 2.
 */
using System.Linq;
using UnityEngine;
using static System.Console;

// Does the engine's part, one command a scene, and prints what the scene shows.
public static class Program
{
	public static void Main(string[] args)
	{
		switch (args.Length > 0 ? args[0] : System.String.Empty)
		{
			case "levelselect":
				LevelSelect(args);
				break;
			case "keys":
				Keys(args);
				break;
			case "list":
				List(args);
				break;
			case "level":
				Scenes.Level(args[1]);
				WriteLine("rooms [" + string.Join("] [", Globals.worldcode) + "], room " + Globals.currentlevel + ", playing " + Globals.playing);
				break;
			case "image":
				Image(args);
				break;
			case "play":
				Globals.playerlevelid = int.Parse(args[1]);
				GameObject guy = Scenes.Play().guy;
				WriteLine("guy at " + guy.transform.position + " scaled " + guy.transform.localScale + ", room " + Globals.currentlevel + ", firstroom " + Globals.firstroom + ", playing " + Globals.playing);
				break;
			case "kongregate":
				bool shown = Scenes.Kongregate(args[1]).k.activeSelf;
				WriteLine("kongregate " + Globals.kongregate + ", k shown " + shown);
				break;
			case "lock":
				LockCode door = Scenes.Lock(int.Parse(args[1]));
				door.Start();
				// The casts use the stub's bool conversion, which is false once Destroy has marked
				// the object.
				WriteLine("door \"" + door.dt.text + "\", sign \"" + door.sign.message + "\", door there " + (bool)door + ", sign there " + (bool)door.sign);
				break;
			default:
				WriteLine("commands: see README.md");
				System.Environment.Exit(2);
				break;
		}
	}

	public static void LevelSelect(string[] args)
	{
		// args[3] is a comma list of completed levels with empty entries dropped, so a lone ","
		// gives none, as in levelselect pp 2 , right left.
		LevelSelectGuyCode guy = Scenes.LevelSelect(args[1], int.Parse(args[2]), args[3].Split(',', System.StringSplitOptions.RemoveEmptyEntries));
		WriteLine("group " + Scenes.Shown(guy) + " shown");
		// Every argument from args[4] on is an edge word for Scenes.Move, printed after its move.
		for (int n = 4; n < args.Length; n++)
		{
			Scenes.Move(guy, args[n]);
			WriteLine(args[n] + ": group " + Scenes.Shown(guy) + " shown, world " + guy.CurrentWorld() + ", guy at " + guy.transform.position);
		}
	}

	public static void Keys(string[] args)
	{
		// One key per word that is not a flag word, so each tag word has a key to hit: keys guy
		// save bomb builds two.
		KeysScene scene = new KeysScene(args.Skip(1).Count(w => !new[] { "save", "reset", "level", "entrance", "gameover" }.Contains(w)));
		for (int n = 1; n < args.Length; n++)
		{
			scene.Word(args[n], 25);
			WriteLine(args[n] + ": keys " + Globals.keys + " [" + string.Join(" ", Globals.unconfirmedkeys.ToArray()) + "] [" + string.Join(" ", Globals.roomconfirmedkeys.ToArray()) + "] [" + string.Join(" ", Globals.levelconfirmedkeys.ToArray()) + "], counter alpha " + scene.counter.dt.color.a);
			foreach (KeysCode key in scene.keys)
			{
				AudioSource sound = (AudioSource)key.GetComponent(typeof(AudioSource));
				WriteLine("  key at " + key.transform.position + ", " + ((SpriteRenderer)key.GetComponent(typeof(SpriteRenderer))).color + ", pitch " + sound.pitch + (sound.isPlaying ? ", played" : System.String.Empty));
			}
		}
	}

	public static void List(string[] args)
	{
		// Arguments from args[11] on are the player's completed level ids, set before the entry is
		// built and Init runs.
		Globals.playerlevelscomplete = args.Skip(11).ToArray();
		ListEntryCode entry = Scenes.List();
		// args[1] to args[9] go to Init in order; only the exact word true makes the last one
		// true.
		entry.Init(args[1], args[2], args[3], args[4], args[5], args[6], args[7], args[8], args[9] == "true");
		WriteLine(string.Join(" | ", new[] { entry.nametext, entry.creatortext, entry.ratingtext, entry.votestext, entry.difficultytext, entry.completiontext }.Select(l => l.text)) + ", star " + entry.star.color + ", checkmark " + entry.checkmark.activeSelf + ", padlock " + entry.padlock.activeSelf);
		// args[10] is how many pixels the mouse moves between going down and coming up.
		Scenes.Tap(entry, float.Parse(args[10]));
		// worldcode stays null when no level opened, so an empty array is printed instead.
		WriteLine("level " + Globals.playerlevelid + " " + Globals.plid + " " + Globals.plrating + " " + Globals.plplays + " " + Globals.plusername + ", rooms [" + string.Join(" ", Globals.worldcode ?? new string[0]) + "], firstroom " + Globals.firstroom);
		WriteLine("loader shown " + GameObject.Find("loader").transform.GetChild(0).gameObject.activeSelf + ", xlonly shown " + ((PopulateListCode)Camera.main.GetComponent(typeof(PopulateListCode))).xlonly.activeSelf);
	}

	public static void Image(string[] args)
	{
		Screen.width = int.Parse(args[1]);
		Globals.currentuserlevel = int.Parse(args[2]);
		LoadLevelImage image = Scenes.Image();
		SpriteRenderer sr = (SpriteRenderer)image.GetComponent(typeof(SpriteRenderer));
		// Wraps one call and prints the sprite's size only when that call swapped in a different
		// sprite.
		System.Action<System.Action> frame = call =>
		{
			Sprite old = sr.sprite;
			call();
			if (sr.sprite != old)
			{
				WriteLine("image " + sr.sprite.rect.width + "x" + sr.sprite.rect.height + " at scale " + image.transform.localScale);
			}
		};
		frame(image.OnEnable);
		for (int n = 3; n < args.Length; n++)
		{
			Globals.currentuserlevel = int.Parse(args[n]);
			frame(image.Update);
		}
		// After a reload, six Updates run at the unchanged level id; the tests expect the new
		// sprite on the sixth.
		image.ReloadImage();
		WriteLine("reload");
		for (int n = 0; n < 6; n++)
		{
			frame(image.Update);
		}
	}
}
