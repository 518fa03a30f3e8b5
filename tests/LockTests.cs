/*
 * Checks the API-loaded callback and how LockCode's door and sign react to the free flag and to
 * each pack's completed count.
 */
using Xunit;

public class LockTests
{
	[Fact]
	public void KongregatesAnswerSetsTheFlagAndShowsItsObject()
	{
		Globals.kongregate = false;
		Assert.True(Scenes.Kongregate("user=ann").k.activeSelf && Globals.kongregate);
	}

	[Fact]
	public void TheFreeVersionsDoorStaysShutAndItsSignAsksForTheFullVersion()
	{
		Globals.free = true;
		Globals.levelscomplete = new string[9];
		LockCode door = Scenes.Lock(8);
		door.Start();
		Assert.Equal(System.String.Empty, door.dt.text);
		Assert.StartsWith("buy the full version", door.sign.message);
		Assert.True(door && door.sign);
	}

	[Theory]
	[InlineData(false, false, 5, "4", true)]
	[InlineData(true, false, 5, "3", true)]
	[InlineData(false, true, 5, "2", true)]
	[InlineData(false, true, 3, "0", false)]
	public void TheFullVersionsDoorCountsTheLevelsStillToBeatAndOpensOnceBeaten(bool playerpack, bool xl, int value, string left, bool shut)
	{
		// Rows expect value minus the chosen pack's completed count: 5 - 1 = 4 for main, 5 - 2 = 3
		// for the player pack and 5 - 3 = 2 for XL. At 3 - 3 = 0 the door and sign are gone.
		Globals.free = false;
		Globals.levelscomplete = new string[1];
		Globals.pplevelscomplete = new string[2];
		Globals.xllevelscomplete = new string[3];
		LockCode door = Scenes.Lock(value);
		door.playerpack = playerpack;
		door.xl = xl;
		door.Start();
		// Returns free to its declared default once Start has run.
		Globals.free = true;
		Assert.Equal(left, door.dt.text);
		Assert.Equal("you need to beat " + left + " more levels to open this door", door.sign.message);
		Assert.Equal(shut, door && door.sign);
	}
}
