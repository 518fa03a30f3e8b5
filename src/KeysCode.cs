/*
 * Drives one collectible key. When the guy, a bomb or a balloonproof-tagged object touches it, the
 * key adds to the global key count and records its ID as unconfirmed, then flies along a curve to
 * a fixed spot and hides. IDs move through three global lists, unconfirmed, room-confirmed and
 * level-confirmed, when blocks are saved or the level changes. Resets clear the lists that have
 * not been promoted, so a key reappears unless its ID is still in some list.
 */
using UnityEngine;

[System.Serializable]
public class KeysCode : MonoBehaviour
{
	public GuyCode guy;
	
	private Vector2 currentlevel;
	
	private Vector2 keytarget;
	
	public bool collect;
	
	public float i;
	
	public AnimationCurve curve;
	
	private SpriteRenderer sr;
	
	public KeysCode()
	{
		// Starts at (100,100), so the first Update in a level with different coordinates runs the
		// level-change branch.
		currentlevel = new Vector2(100, 100);
		// World-space point that collected keys fly towards.
		keytarget = new Vector2(7.8f, - 4.1f);
	}

	public virtual void Start()
	{
		guy = (GuyCode)GameObject.Find("Guy").GetComponent(typeof(GuyCode));
		sr = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
	}

	public virtual void Update()
	{
		// Each frame, a key whose ID is in any list is parked at y 500; the y >= 99 test skips
		// keys already moved there.
		if (!(transform.localPosition.y >= 99) && IsThisKeyCollected())
		{
			Vector3 hiddenpos = transform.localPosition;
			hiddenpos.y = 500;
			transform.localPosition = hiddenpos;
		}
		// On a level change the key returns to its parent's origin, all pending IDs are promoted
		// to level-confirmed, and the colour and flight state are reset.
		if (currentlevel != Globals.currentlevel)
		{
			transform.localPosition = Vector2.zero;
			currentlevel = Globals.currentlevel;
			LevelConfirmKeys();
			sr.color = new Color32(206, 195, 51, 255);
			collect = false;
		}
		// True when the guy is within 0.1 units of the room's entrance point.
		bool atroundtrip = Vector2.Distance(guy.transform.position, guy.roomentrance) < 0.1f;
		bool gameover = !Globals.testing && !Globals.playing;
		// A reset at the room entrance drops unconfirmed and room-confirmed IDs; a game over also
		// zeroes the count and the level list.
		if (Globals.reset)
		{
			if (atroundtrip || gameover)
			{
				if (atroundtrip)
				{
					RemoveUnconfirmedKeys(true, false);
				}
				if (gameover)
				{
					RemoveUnconfirmedKeys(true, true);
				}
				sr.color = new Color32(206, 195, 51, 255);
			}
		}
		if (Globals.reset)
		{
			sr.color = new Color32(206, 195, 51, 255);
			// Every reset drops unconfirmed IDs, and any key no longer in a list goes back to its
			// parent's origin with its flight cleared.
			RemoveUnconfirmedKeys(false, false);
			if (! IsThisKeyCollected())
			{
				transform.localPosition = Vector2.zero;
				i = 0;
				collect = false;
			}
		}
		if (Globals.saveblocks)
		{
			RoomConfirmKeys();
		}
		if (collect)
		{
			// i rises by 0.05 per frame, so the flight lasts about 20 frames; once i passes 1 the
			// key is parked at y 500 with local x and z zeroed.
			i += 0.05f;
			if (!(i <= 1))
			{
				if (!(transform.position.y >= 400))
				{
					Vector3 hidden = transform.position;
					hidden.y = 500;
					transform.position = hidden;
					Vector3 local = transform.localPosition;
					local.x = 0;
					local.z = 0;
					transform.localPosition = local;
					sr.color = new Color32(206, 195, 51, 255);
				}
			}
			else
			{
				Vector2 targetpos = transform.parent.position;
				Vector3 pos = transform.position;
				// x moves linearly from the parent towards keytarget, while y follows
				// curve.Evaluate(i); at i = 0.5, x is halfway there.
				pos.x = targetpos.x + (keytarget.x - targetpos.x) * i;
				pos.y = targetpos.y + (keytarget.y - targetpos.y) * curve.Evaluate(i);
				pos.z = -5;
				transform.position = pos;
				Color col = sr.color;
				// The colour blends towards white: at i = 1, 206+49, 195+60 and 51+204 all reach
				// 255.
				col.r = (206 + 49 * i) / 255;
				col.g = (195 + 60 * i) / 255;
				col.b = (51 + 204 * i) / 255;
				sr.color = col;
			}
		}
	}

	public virtual void OnTriggerStay2D(Collider2D coll)
	{
		HitCode(coll);
	}

	public virtual void OnTriggerEnter2D(Collider2D coll)
	{
		HitCode(coll);
	}

	public virtual void HitCode(Collider2D coll)
	{
		// The collect flag keeps the repeated OnTriggerStay2D calls from counting the same key
		// twice.
		if (! collect && guy.enabled)
		{
			if (coll.gameObject.tag == "bomb" || coll.gameObject.tag == "guy" || coll.gameObject.tag == "balloonproof")
			{
				CollectKey();
				collect = true;
			}
		}
	}

	public virtual void CollectKey()
	{
		Globals.keys++;
		Globals.unconfirmedkeys.Push(KeyID());
		((AudioSource)GetComponent(typeof(AudioSource))).pitch = 0.8f + (float)(Globals.keys % 8) / 20;
		((AudioSource)GetComponent(typeof(AudioSource))).Play();
		printOut(Globals.unconfirmedkeys, "unconfirmedkeys");
		printOut(Globals.roomconfirmedkeys, "roomconfirmedkeys");
		printOut(Globals.levelconfirmedkeys, "levelconfirmedkeys");
	}

	public virtual void printOut(UnityScript.Lang.Array input, string desc)
	{
		string printout = System.String.Empty;
		for (int i = 0; i < input.Count; i++)
		{
			printout = printout + input[i] + " ";
		}
		print(desc + ": " + printout);
	}

	public virtual void RoomConfirmKeys()
	{
		print("trying to room confirm");
		// Moves every unconfirmed ID onto the room list, then empties the unconfirmed list.
		foreach (object key  in Globals.unconfirmedkeys)
		{
			Globals.roomconfirmedkeys.Push(key);
		}
		Globals.unconfirmedkeys.Clear();
	}

	public virtual void LevelConfirmKeys()
	{
		print("trying to level confirm");
		// Room-confirms first, so unconfirmed IDs also reach the level list.
		RoomConfirmKeys();
		foreach (object key  in Globals.roomconfirmedkeys)
		{
			Globals.levelconfirmedkeys.Push(key);
		}
		Globals.roomconfirmedkeys.Clear();
	}

	public virtual void RemoveUnconfirmedKeys(bool room, bool level)
	{
		Globals.unconfirmedkeys.Clear();
		if (room)
		{
			Globals.roomconfirmedkeys.Clear();
		}
		if (level)
		{
			Globals.keys = 0;
			Globals.levelconfirmedkeys.Clear();
		}
	}

	public virtual string KeyID()
	{
		// Example: level (1,2) with the parent at (0.64, 0.32) gives "l1|2p2|1".
		return "l" + Globals.currentlevel.x + "|" + Globals.currentlevel.y + "p" + transform.parent.position.x / 0.32f + "|" + transform.parent.position.y / 0.32f;
	}

	public virtual bool IsThisKeyCollected()
	{
		for (int i = 0; i < Globals.unconfirmedkeys.Count; i++)
		{
			if (object.Equals(Globals.unconfirmedkeys[i], KeyID()))
			{
				return true;
			}
		}
		for (int i = 0; i < Globals.roomconfirmedkeys.Count; i++)
		{
			if (object.Equals(Globals.roomconfirmedkeys[i], KeyID()))
			{
				return true;
			}
		}
		for (int i = 0; i < Globals.levelconfirmedkeys.Count; i++)
		{
			if (object.Equals(Globals.levelconfirmedkeys[i], KeyID()))
			{
				return true;
			}
		}
		return false;
	}

	public virtual void Main()
	{
	}
}
