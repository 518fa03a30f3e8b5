// Stands in for the rest of Unity that the scripts use: values are kept; nothing is drawn or played.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);

		public Sprite sprite;
	}

	public class Sprite : Object
	{
		public Rect rect;

		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { rect = rect, texture = texture };
		}
	}

	public class Texture2D : Object
	{
		public int width;

		public int height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Keeps no pixels: after checking an 8-byte signature, it only reads two big-endian ints
		/// at offsets 16 and 20 as width and height, where Unity decodes the whole image.
		/// </summary>
		public virtual bool LoadImage(byte[] data)
		{
			if (data.Length < 24 || !data.AsSpan(0, 8).SequenceEqual(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }))
			{
				return false;
			}
			width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
			height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
			return true;
		}

		public virtual void Apply()
		{
		}
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public bool isPlaying;

		public virtual void Play()
		{
			isPlaying = true;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// A plain settable field here, where Unity's Camera.main is a read-only property that
		/// finds the camera tagged MainCamera.
		/// </summary>
		public static Camera main;

		public float orthographicSize = 5;

		public virtual Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 centre = transform.position;
			return new Vector3(centre.x + (point.x - Screen.width / 2f) * unit, centre.y + (point.y - Screen.height / 2f) * unit, point.z);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Screen
	{
		public static int width = 1920;

		public static int height = 1080;
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine("Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}

	public static class Application
	{
		public static string persistentDataPath = Directory.GetCurrentDirectory();

		public static void ExternalEval(string script)
		{
			System.Console.WriteLine(script);
		}
	}

	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

		public virtual void AddField(string fieldName, int i)
		{
			fields[fieldName] = i.ToString();
		}
	}

	// Posts at once and waits for the reply; the proxy comes from http_proxy.
	public class WWW
	{
		public string text = System.String.Empty;

		public WWW(string url, WWWForm form)
		{
			try
			{
				using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
				{
					text = client.PostAsync(url, new System.Net.Http.FormUrlEncodedContent(form.fields)).Result.Content.ReadAsStringAsync().Result;
				}
			}
			catch (System.AggregateException)
			{
			}
		}

		public virtual void Dispose()
		{
		}
	}
}
