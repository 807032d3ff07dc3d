// Stand-in for the game engine's assets and saved settings, which cannot be had here: resources are read from
// the Resources folder beside the binaries, PNG through BigGustave, and the settings live in a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BigGustave;

namespace UnityEngine
{
	public sealed class TextAsset : Object
	{
		public string text { get; internal set; }

		public override string ToString()
		{
			return this.text;
		}
	}

	public sealed class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public enum TextureFormat
	{
		ARGB32
	}

	public class Texture : Object
	{
		public int width { get; protected set; }

		public int height { get; protected set; }
	}

	public sealed class Texture2D : Texture
	{
		private Png image;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height)
		{
		}

		/// <summary>
		/// Takes the PNG's size and pixels; false, with the texture left as it was, for data that is no PNG.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			try
			{
				this.image = Png.Open(data);
			}
			catch (Exception)
			{
				return false;
			}
			this.width = this.image.Width;
			this.height = this.image.Height;
			return true;
		}

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			return (this.image != null ? PngBuilder.FromPng(this.image) : PngBuilder.Create(this.width, this.height, true)).Save();
		}
	}

	public static class Resources
	{
		private static string Folder
		{
			get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
		}

		/// <summary>
		/// A .xml or .txt file gives a TextAsset, a .png a Texture2D, nothing null.
		/// </summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(Folder, path);
			string name = Path.GetFileName(path);
			foreach (string extension in new[] { ".xml", ".txt" })
			{
				if (File.Exists(file + extension))
				{
					return new TextAsset { name = name, text = File.ReadAllText(file + extension) };
				}
			}
			if (File.Exists(file + ".png"))
			{
				Texture2D texture = new Texture2D(2, 2) { name = name };
				texture.LoadImage(File.ReadAllBytes(file + ".png"));
				return texture;
			}
			return null;
		}

		/// <summary>
		/// One sprite for each PNG in the folder, in ordinal order of file name.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object
		{
			string folder = Path.Combine(Folder, path);
			if (typeof(T) != typeof(Sprite) || !Directory.Exists(folder))
			{
				return new T[0];
			}
			return Directory.GetFiles(folder, "*.png").OrderBy(file => file, StringComparer.Ordinal)
				.Select(file => (T)(Object)new Sprite(Path.GetFileNameWithoutExtension(file))).ToArray();
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	/// <summary>
	/// Ints and strings, kept in the file prefs.txt under Application.persistentDataPath.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values;

		private static string File
		{
			get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); }
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, object>();
					if (System.IO.File.Exists(File))
					{
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							string[] parts = line.Split('\t');
							values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
						}
					}
				}
				return values;
			}
		}

		internal static void Reload()
		{
			values = null;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		private static void Set(string key, object value)
		{
			Values[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			System.IO.File.WriteAllLines(File, Values.OrderBy(pair => pair.Key, StringComparer.Ordinal)
				.Select(pair => pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value));
		}
	}
}
