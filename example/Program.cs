using UnityEngine;

// Does the engine's part, one command a scene: builds the scene, calls what Unity calls and prints what it shows.
public static class Program
{
	public static void Main(string[] args)
	{
		switch (args.Length > 0 ? args[0] : System.String.Empty)
		{
			case "levelselect":
				LevelSelect(args);
				break;
			default:
				System.Console.WriteLine("commands: levelselect PACK WORLD DONE MOVE...");
				System.Environment.Exit(2);
				break;
		}
	}

	public static void LevelSelect(string[] args)
	{
		string[] done = args[3].Length > 0 ? args[3].Split(',') : new string[0];
		LevelSelectGuyCode guy = Scenes.LevelSelect(args[1], int.Parse(args[2]), done);
		System.Console.WriteLine("group " + Scenes.Shown(guy) + " shown");
		for (int n = 4; n < args.Length; n++)
		{
			Scenes.Move(guy, args[n]);
			System.Console.WriteLine(args[n] + ": group " + Scenes.Shown(guy) + " shown, world " + guy.CurrentWorld() + ", guy at " + guy.transform.position);
		}
	}
}
