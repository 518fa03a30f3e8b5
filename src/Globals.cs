/*
 * Holds static game state that every scene and script shares: the play flags, the three key lists,
 * each pack's current world and completed levels, and the chosen player level. Values outlive a
 * scene, so tests reset the fields they depend on.
 */
using UnityEngine;

[System.Serializable]
public class Globals
{
	public static int keys;
	
	public static Vector2 currentlevel;
	
	public static bool testing;
	
	public static bool playing;
	
	public static bool reset;
	
	public static bool saveblocks;
	
	public static UnityScript.Lang.Array unconfirmedkeys = new UnityScript.Lang.Array();
	
	public static UnityScript.Lang.Array roomconfirmedkeys = new UnityScript.Lang.Array();
	
	public static UnityScript.Lang.Array levelconfirmedkeys = new UnityScript.Lang.Array();
	
	public static bool kongregate;
	
	public static float gravity;
	
	public static int currentworld = 1;
	
	public static int currentppworld = 1;
	
	public static int currentxlworld = 1;
	
	public static string[] levelscomplete = new string[0];
	
	public static string[] pplevelscomplete = new string[0];
	
	public static string[] xllevelscomplete = new string[0];
	
	public static string[] playerlevelscomplete = new string[0];
	
	// Purchase checks: the XL pack is not owned and this is the free version until bought.
	public static bool xl = false;
	
	public static bool free = true;
	
	public static int playerlevelid;
	
	public static string plid;
	
	public static string plrating;
	
	public static string plplays;
	
	public static string plusername;
	
	public static string[] worldcode;
	
	public static bool firstroom;
	
	public static string leveltoload;
	
	public static int currentuserlevel;
	
	public Globals()
	{
	}

	/// <summary>
	/// True only for an exact match of id in playerlevelscomplete; an empty list gives false.
	/// </summary>
	public static bool PlayerLevelIsComplete(string id)
	{
		return System.Array.IndexOf(playerlevelscomplete, id) >= 0;
	}
}
