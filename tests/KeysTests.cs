/*
 * Drives KeysScene with words and checks what the key scripts leave in Globals, on the keys'
 * transforms and sounds, and on the counter's alpha. The constructor clears the key count, the
 * room and the three key lists, since xUnit builds a new instance for each test while Globals
 * keeps its values.
 */
using UnityEngine;
using Xunit;

public class KeysTests
{
	public KeysTests()
	{
		Globals.keys = 0;
		Globals.currentlevel = Vector2.zero;
		Globals.unconfirmedkeys.Clear();
		Globals.roomconfirmedkeys.Clear();
		Globals.levelconfirmedkeys.Clear();
	}

	[Fact]
	public void CounterFadesInWhileKeysAreHeldAndOutWhenNone()
	{
		KeysScene scene = new KeysScene(1);
		Assert.Equal(0, scene.counter.dt.color.a);
		scene.Word("guy", 3);
		Assert.Equal(0.2f, scene.counter.dt.color.a, 3);
		scene.Word("gameover", 25);
		Assert.True(scene.counter.dt.color.a <= 0);
	}

	[Theory]
	[InlineData("guy")]
	[InlineData("bomb")]
	[InlineData("balloonproof")]
	public void TouchCollectsTheKeyWhichFliesToTheCounterAndIsParked(string tag)
	{
		// guy takes key 0 first, so keys[1] is the second pickup whatever tag the row gives.
		KeysScene scene = new KeysScene(2);
		scene.Word("guy", 1);
		scene.Word(tag, 10);
		KeysCode key = scene.keys[1];
		AudioSource sound = (AudioSource)key.GetComponent(typeof(AudioSource));
		Assert.Equal(2, Globals.keys);
		Assert.Equal(new object[] { "l0|0p4|2", "l0|0p6|2" }, Globals.unconfirmedkeys.ToArray());
		Assert.Equal(0.9f, sound.pitch, 3);
		Assert.True(sound.isPlaying);
		Assert.Equal(4.86f, key.transform.position.x, 3);
		Assert.Equal(-1.73f, key.transform.position.y, 3);
		for (int n = 0; n < 11; n++)
		{
			scene.Frame();
		}
		Assert.Equal(500.64f, key.transform.position.y, 3);
	}

	[Fact]
	public void OtherTagsAndADisabledGuyCollectNothing()
	{
		KeysScene scene = new KeysScene(2);
		scene.Word("wall", 1);
		// A wall touch used up key 0, so guy hits key 1 while switched off, and neither key
		// collects.
		scene.guy.enabled = false;
		scene.Word("guy", 1);
		Assert.Equal(0, Globals.keys);
		Assert.False(scene.keys[0].collect || scene.keys[1].collect);
	}

	[Fact]
	public void SaveResetLevelEntranceAndGameOverKeepOrDropKeys()
	{
		// key 0 is kept past the save, and reset drops key 1, taken after the save, back to its
		// holder at (1.92, 0.64). level moves key 0 from the room list to the level list, and
		// gameover clears the count and the level list.
		KeysScene scene = new KeysScene(4);
		scene.Word("guy", 25);
		scene.Word("save", 1);
		scene.Word("bomb", 25);
		scene.Word("reset", 1);
		Assert.Empty(Globals.unconfirmedkeys);
		Assert.Equal(new object[] { "l0|0p4|2" }, Globals.roomconfirmedkeys.ToArray());
		Assert.Equal(500.64f, scene.keys[0].transform.position.y, 3);
		Assert.Equal(new Vector2(1.92f, 0.64f), (Vector2)scene.keys[1].transform.position);
		Assert.False(scene.keys[1].collect);
		scene.Word("level", 1);
		Assert.Equal(new object[] { "l0|0p4|2" }, Globals.levelconfirmedkeys.ToArray());
		Assert.Empty(Globals.roomconfirmedkeys);
		scene.Word("balloonproof", 1);
		scene.Word("save", 1);
		scene.Word("entrance", 1);
		Assert.Empty(Globals.roomconfirmedkeys);
		Assert.Equal(new object[] { "l0|0p4|2" }, Globals.levelconfirmedkeys.ToArray());
		scene.Word("gameover", 1);
		Assert.Equal(0, Globals.keys);
		Assert.Empty(Globals.levelconfirmedkeys);
	}
}
