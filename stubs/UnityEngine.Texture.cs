// Stand-in for the Unity 4 engine (UnityEngine): textures and WWW. Textures hold real pixels (PNG and JPEG through
// StbImageSharp / StbImageWriteSharp); the screen is a blank buffer, since nothing is rendered. WWW reads file:// URLs,
// serves http(s)://HOST/PATH from the folder WEB_ROOT (default stubs/web) and stores POSTed files under
// persistentDataPath/uploads/HOST, in place of the game's web servers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	public enum TextureFormat { RGB24 }

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// <summary>Pixels row by row, the bottom row first, as Unity keeps them.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			Resize(width, height);
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			return true;
		}

		public Color[] GetPixels() => (Color[])pixels.Clone();

		public void SetPixels(Color[] colors) => Array.Copy(colors, pixels, pixels.Length);

		/// <summary>Reads the screen, which here is a blank (black) buffer of Screen size.</summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			for (int y = 0; y < (int)source.height; y++)
			{
				for (int x = 0; x < (int)source.width; x++)
				{
					bool onScreen = source.x + x < Screen.width && source.y + y < Screen.height;
					if (onScreen && destX + x < width && destY + y < height)
						pixels[(destY + y) * width + destX + x] = Color.black;
				}
			}
		}

		/// <summary>Uploads the pixels to the graphics card in Unity; there is none here.</summary>
		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			byte[] data = new byte[width * height * 4];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					Color c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * 4;
					data[i] = ToByte(c.r);
					data[i + 1] = ToByte(c.g);
					data[i + 2] = ToByte(c.b);
					data[i + 3] = ToByte(c.a);
				}
			}
			using MemoryStream stream = new MemoryStream();
			new ImageWriter().WritePng(data, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			return stream.ToArray();
		}

		static byte ToByte(float f) => (byte)Math.Round(Math.Clamp(f, 0f, 1f) * 255f);

		/// <summary>Takes the size and pixels of a PNG or JPEG image.</summary>
		internal void LoadImage(byte[] bytes)
		{
			ImageResult image = ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			Resize(image.Width, image.Height);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int i = (y * width + x) * 4;
					pixels[(height - 1 - y) * width + x] =
						new Color(image.Data[i] / 255f, image.Data[i + 1] / 255f, image.Data[i + 2] / 255f, image.Data[i + 3] / 255f);
				}
			}
		}
	}

	public class WWWForm
	{
		internal readonly List<(string fileName, byte[] contents)> files = new List<(string fileName, byte[] contents)>();
		/// <summary>The upload stand-in keeps the files sent; the text fields (the upload account) are not needed.</summary>
		public void AddField(string fieldName, string value)
		{
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) =>
			files.Add((fileName, contents));
	}

	/// <summary>Done as soon as it is made; a coroutine that yields it goes on the next frame.</summary>
	public class WWW
	{
		public bool isDone => true;
		public byte[] bytes { get; } = new byte[0];
		public string error { get; }
		public string text => Encoding.UTF8.GetString(bytes);

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			string path;
			if (url.StartsWith("file://"))
				path = url.Substring("file://".Length);
			else
			{
				Uri uri = new Uri(url);
				if (Application.internetReachability == NetworkReachability.NotReachable)
				{
					error = "Could not resolve host: " + uri.Host;
					return;
				}
				if (form != null)
				{
					// The upload script's part: each file sent is stored under its name.
					string folder = Path.Combine(Application.persistentDataPath, "uploads", uri.Host);
					Directory.CreateDirectory(folder);
					foreach ((string fileName, byte[] contents) in form.files)
						File.WriteAllBytes(Path.Combine(folder, fileName), contents);
					return;
				}
				string root = Environment.GetEnvironmentVariable("WEB_ROOT");
				path = Path.Combine(string.IsNullOrEmpty(root) ? Path.Combine("stubs", "web") : root, uri.Host, uri.AbsolutePath.TrimStart('/'));
			}
			if (File.Exists(path))
				bytes = File.ReadAllBytes(path);
			else
				error = "404 Not Found: " + url;
		}

		/// <summary>Replaces the texture's size and pixels with the downloaded image; data that is no image leaves it as is.</summary>
		public void LoadImageIntoTexture(Texture2D tex)
		{
			try
			{
				tex.LoadImage(bytes);
			}
			catch (Exception e)
			{
				Debug.Log("LoadImageIntoTexture: " + e.Message);
			}
		}
	}
}
