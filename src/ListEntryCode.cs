/*
 * Shows one player-made level in a scrolling list. Init fills the texts from strings, colours the
 * star by rating, and hides the checkmark and padlock based on completion and xl status. A click
 * without a drag opens the level by copying its data into globals and activating the loader's
 * first child; if the level needs xl and the player lacks it, the xl-only notice is shown instead.
 */
using UnityEngine;
using TMPro;

[System.Serializable]
public class ListEntryCode : MonoBehaviour
{
	public TextMeshPro nametext;
	
	public TextMeshPro creatortext;
	
	public TextMeshPro ratingtext;
	
	public TextMeshPro votestext;
	
	public TextMeshPro difficultytext;
	
	public TextMeshPro completiontext;
	
	public SpriteRenderer star;
	
	public int id;
	
	public GameObject checkmark;
	
	public GameObject padlock;
	
	public bool xlo;
	
	private float starty;
	
	private string leveldata;
	
	private string lrating;
	
	private string plays;
	
	private string username;
	
	public ListEntryCode()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void ColourStar(float rating)
	{
		if (rating >= 4)
		{
			star.color = new Color32(168, 155, 45, 255);
		}
		else if (rating >= 3)
		{
			star.color = new Color32(168, 168, 168, 255);
		}
		else
		{
			star.color = new Color32(135, 118, 80, 255);
		}
	}

	public virtual void Init(string name, string creator, string rating, string votes, string difficulty, string levelid, string ldata, string lplays, bool xl)
	{
		plays = lplays;
		lrating = rating;
		// float.Parse throws on a non-numeric rating, votes, difficulty or plays value, and
		// int.Parse does the same for levelid.
		ColourStar(float.Parse(rating));
		leveldata = ldata;
		nametext.text = name;
		creatortext.text = creator;
		username = creator;
		float rt = float.Parse(rating);
		rt = Mathf.Round(rt * 100) / 100;
		string fullrating = rt + System.String.Empty;
		// The rating is rounded to two places and padded to four characters: 4 becomes "4." then
		// "4.00", and 3.5 becomes "3.50".
		if (fullrating.Length == 1)
		{
			fullrating = fullrating + ".";
		}
		while (fullrating.Length < 4)
		{
			fullrating = fullrating + "0";
		}
		ratingtext.text = fullrating;
		votestext.text = votes + " votes";
		float diff = float.Parse(difficulty);
		// Above 4 is expert, above 3 hard, above 2 medium, above 1 easy, and anything else basic.
		difficultytext.text = diff <= 4 ? (diff <= 3 ? (diff <= 2 ? (diff <= 1 ? "basic" : "easy") : "medium") : "hard") : "expert";
		id = int.Parse(levelid);
		// Votes per play as a rounded percent, capped at 100: 3 votes over 12 plays gives 25. A
		// rate of 0 replaces the difficulty label with "?".
		float comprate = Mathf.Round(float.Parse(votes) / float.Parse(lplays) * 100);
		if (!(comprate <= 100))
		{
			comprate = 100;
		}
		if (comprate == 0)
		{
			difficultytext.text = "?";
		}
		completiontext.text = comprate + "% completion rate";
		if (! Globals.PlayerLevelIsComplete(levelid))
		{
			checkmark.SetActive(false);
		}
		if (! xl || Globals.xl)
		{
			padlock.SetActive(false);
		}
		xlo = xl;
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		starty = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
	}

	public virtual void OnMouseUp()
	{
		print(leveldata);
		// A release within 0.2 world units vertically of the press counts as a tap; larger moves
		// are treated as scrolling and ignored.
		if (!(Mathf.Abs(starty - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) >= 0.2f))
		{
			if (xlo && !Globals.xl)
			{
				((PopulateListCode)Camera.main.GetComponent(typeof(PopulateListCode))).xlonly.SetActive(true);
			}
			else
			{
				Globals.playerlevelid = id;
				Globals.plid = System.String.Empty + id;
				Globals.plrating = lrating;
				Globals.plplays = plays;
				Globals.plusername = username;
				Globals.worldcode = leveldata.Split('|');
				GameObject.Find("loader").transform.GetChild(0).gameObject.SetActive(true);
				Globals.firstroom = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
