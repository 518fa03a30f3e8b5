/*
 * Shows the PNG named after Globals.currentuserlevel from the persistent data folder. It reloads
 * when that global changes, or when the countdown set by ReloadImage reaches zero. Each load
 * destroys the previous sprite and texture before creating new ones, and rescales the object to
 * track screen width.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class LoadLevelImage : MonoBehaviour
{
	public int oldlevel;
	
	public int reload;
	
	public Sprite sprite;
	
	public LoadLevelImage()
	{
		oldlevel = - 1;
		reload = - 1;
	}

	public virtual void OnEnable()
	{
		oldlevel = Globals.currentuserlevel;
		LoadImage(oldlevel);
	}

	public virtual void Update()
	{
		if (oldlevel != Globals.currentuserlevel || reload == 0)
		{
			oldlevel = Globals.currentuserlevel;
			LoadImage(oldlevel);
		}
		// The check runs before the decrement, so after ReloadImage sets 5 the load happens on the
		// sixth Update; afterwards the value goes negative and stops triggering.
		reload--;
	}

	public virtual void ReloadImage()
	{
		reload = 5;
	}

	public virtual void LoadImage(int id)
	{
		string path = Application.persistentDataPath + "/" + id + ".png";
		var LoadedData = File.ReadAllBytes(path);
		var LoadedTexture = new Texture2D(100, 100);
		LoadedTexture.LoadImage(LoadedData);
		LoadedTexture.Apply();
		if (sprite != null)
		{
			Destroy(sprite.texture);
			Destroy(sprite);
		}
		sprite = Sprite.Create(LoadedTexture, new Rect(0, 0, LoadedTexture.width, LoadedTexture.height), new Vector2(0.5f, 0.5f));
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprite;
		float screenwidth = Screen.width;
		// 1920 / screen width × 0.59 gives 0.59 at 1920 pixels wide and 1.18 at 960; y is then
		// copied from x.
		float scale = 1920 / screenwidth * 0.59f;
		Vector3 newscale = transform.localScale;
		newscale.x = scale;
		transform.localScale = newscale;
		newscale = transform.localScale;
		newscale.y = transform.localScale.x;
		transform.localScale = newscale;
	}

	public virtual void Main()
	{
	}
}
