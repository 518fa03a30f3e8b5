/*
 * Checks LoadLevel and LoadLevelImage against files written to disk where the stubs read them.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LoadLevelSplitsTheRoomsAndStartsInRoomZero()
	{
		// Resources.Load reads Resources/<path>.txt under the working directory; the test expects
		// this level's text split at | into three rooms.
		Directory.CreateDirectory("Resources/Levels");
		File.WriteAllText("Resources/Levels/test.txt", "a|b|c");
		// A non-zero room and playing false, so both resets show.
		Globals.currentlevel = new Vector2(3, 3);
		Globals.playing = false;
		Scenes.Level("test");
		Assert.Equal(new[] { "a", "b", "c" }, Globals.worldcode);
		Assert.Equal(Vector2.zero, Globals.currentlevel);
		Assert.True(Globals.playing);
	}

	[Fact]
	public void LoadLevelImageLoadsOnANewLevelAndOnceOnTheSixthUpdateAfterReload()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		foreach (byte[] size in new[] { new byte[] { 7, 200, 100 }, new byte[] { 8, 64, 64 } })
		{
			// Each file is 24 bytes: the signature and the two big-endian ints at 16 and 20 that
			// the stub's LoadImage reads, here 200 by 100 for level 7 and 64 by 64 for level 8.
			File.WriteAllBytes(Application.persistentDataPath + "/" + size[0] + ".png", new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, size[1], 0, 0, 0, size[2] });
		}
		Screen.width = 960;
		Globals.currentuserlevel = 7;
		LoadLevelImage image = Scenes.Image();
		SpriteRenderer sr = (SpriteRenderer)image.GetComponent(typeof(SpriteRenderer));
		image.OnEnable();
		Assert.Equal(new Rect(0, 0, 200, 100), sr.sprite.rect);
		Assert.Equal(new Vector2(1.18f, 1.18f), (Vector2)image.transform.localScale);
		Globals.currentuserlevel = 8;
		image.Update();
		Assert.Equal(64, sr.sprite.rect.width);
		image.ReloadImage();
		Sprite old = sr.sprite;
		for (int n = 1; n <= 16; n++)
		{
			image.Update();
			Assert.Equal(n == 6, sr.sprite != old);
			if (n == 6)
			{
				old = sr.sprite;
			}
		}
	}
}
