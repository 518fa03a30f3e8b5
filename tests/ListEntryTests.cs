/*
 * Checks what ListEntryCode.Init shows for an entry and what a tap on it opens, through the List
 * and Tap scenes.
 */
using UnityEngine;
using Xunit;

public class ListEntryTests
{
	/// <summary>
	/// Rows expect the rating at two decimals (2.999 gives 3.00) and a band per difficulty (0.5
	/// basic, 1.5 easy, 2.5 medium, 3.5 hard, 4.5 ?). They expect completion 25 for 30 votes and
	/// 120 plays, 1 for 10 and 1000, and 100 for 200 and 100.
	/// </summary>
	[Theory]
	[InlineData("4", "30", "0.5", "120", true, false, "4.00", "basic", "25")]
	[InlineData("3.5", "30", "1.5", "120", false, true, "3.50", "easy", "25")]
	[InlineData("2.999", "10", "2.5", "1000", false, false, "3.00", "medium", "1")]
	[InlineData("4.567", "200", "3.5", "100", false, false, "4.57", "hard", "100")]
	[InlineData("1", "0", "4.5", "10", false, false, "1.00", "?", "0")]
	public void InitShowsTheEntrysLabelsCheckmarkAndPadlock(string rating, string votes, string difficulty, string plays, bool done, bool xl, string shownrating, string band, string completion)
	{
		Globals.playerlevelscomplete = done ? new[] { "7" } : new string[0];
		ListEntryCode entry = Scenes.List();
		entry.Init("Cave", "ann", rating, votes, difficulty, "7", "r1", plays, xl);
		Assert.Equal(shownrating, entry.ratingtext.text);
		Assert.Equal(band, entry.difficultytext.text);
		Assert.Equal(completion + "% completion rate", entry.completiontext.text);
		Assert.Equal(done, entry.checkmark.activeSelf);
		Assert.Equal(xl, entry.padlock.activeSelf);
	}

	[Fact]
	public void TapOpensTheLevel()
	{
		ListEntryCode entry = Scenes.List();
		entry.Init("Cave", "ann", "3.5", "30", "2.5", "7", "r1|r2|r3", "120", false);
		// A 21-pixel drag still counts as a tap; the next test's 22 does not.
		Scenes.Tap(entry, 21);
		Assert.Equal(7, Globals.playerlevelid);
		Assert.Equal(new object[] { "7", "3.5", "120", "ann", true }, new object[] { Globals.plid, Globals.plrating, Globals.plplays, Globals.plusername, Globals.firstroom });
		Assert.Equal(new[] { "r1", "r2", "r3" }, Globals.worldcode);
		Assert.True(GameObject.Find("loader").transform.GetChild(0).gameObject.activeSelf);
	}

	[Theory]
	[InlineData(false, 22, false)]
	[InlineData(true, 0, true)]
	public void ADragOrAnXlLevelWithoutThePackOpensNothing(bool xl, float drag, bool notice)
	{
		// Cleared so that a level id left by an earlier test cannot pass the check that nothing
		// opened.
		Globals.playerlevelid = 0;
		ListEntryCode entry = Scenes.List();
		entry.Init("Cave", "ann", "3.5", "30", "2.5", "7", "r1", "120", xl);
		Scenes.Tap(entry, drag);
		Assert.Equal(0, Globals.playerlevelid);
		Assert.False(GameObject.Find("loader").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(notice, ((PopulateListCode)Camera.main.GetComponent(typeof(PopulateListCode))).xlonly.activeSelf);
	}
}
