/*
 * Checks that each pack starts showing only its world's group and that crossing a screen edge
 * changes the world and lands the guy on the opposite edge. The assembly attribute runs tests one
 * at a time because they all share Globals.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelSelectTests
{
	[Theory]
	[InlineData("main")]
	[InlineData("pp")]
	[InlineData("xl")]
	public void StartShowsOnlyThePacksCurrentWorld(string pack)
	{
		// With all three at 4, the expected group 2 can only come from the world passed in.
		Globals.currentworld = 4;
		Globals.currentppworld = 4;
		Globals.currentxlworld = 4;
		LevelSelectGuyCode guy = Scenes.LevelSelect(pack, 2, new string[0]);
		Assert.Equal(2, Scenes.Shown(guy));
		Assert.False(guy.level1.activeSelf || guy.level3.activeSelf || guy.level4.activeSelf);
	}

	[Theory]
	[InlineData(1, "right", 2, -9.6f, 0)]
	[InlineData(4, "right", 3, -9.6f, 0)]
	[InlineData(2, "right", 2, -9.6f, 0)]
	[InlineData(2, "left", 1, 9.6f, 0)]
	[InlineData(3, "left", 4, 9.6f, 0)]
	[InlineData(1, "down", 3, 0, 5.4f)]
	[InlineData(4, "up", 2, 0, -5.4f)]
	public void CrossingAnEdgeChangesWorldAndLandsOnTheOppositeEdge(int world, string edge, int next, float x, float y)
	{
		LevelSelectGuyCode guy = Scenes.LevelSelect("pp", world, new string[0]);
		Scenes.Move(guy, edge);
		Assert.Equal(next, Globals.currentppworld);
		Assert.Equal(next, Scenes.Shown(guy));
		Assert.Equal(new Vector2(x, y), (Vector2)guy.transform.position);
	}
}
