// Stand-in for the engine (UnityEngine): the immediate-mode GUI, which records what each frame
// draws and answers a click that the host queued, and the screen textures and texts.
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;

		/// <summary>What OnGUI drew in the last frame, in order.</summary>
		public static readonly List<string> buttons = new List<string>();
		public static readonly List<string> labels = new List<string>();

		/// <summary>Queued by the host: the button's number in draw order, or its text; it is dropped after the next frame.</summary>
		public static string click;

		public delegate void WindowFunction(int id);

		public static bool Button(Rect position, string text)
		{
			buttons.Add(text);
			if (click != text && click != buttons.Count.ToString())
			{
				return false;
			}
			click = null;
			return true;
		}

		public static bool Button(Rect position, Texture image) => Button(position, image.name);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image.name);

		public static void Label(Rect position, string text) => labels.Add(text);

		/// <summary>Runs the window's function at once.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			if (text != string.Empty)
			{
				labels.Add(text);
			}
			func(id);
			return clientRect;
		}
	}

	public sealed class GUIStyle
	{
		public static implicit operator GUIStyle(string name) => new GUIStyle();
	}

	public sealed class GUISkin : Object
	{
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public sealed class GUIText : Behaviour
	{
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class Texture : Object
	{
	}

	public enum TextureFormat
	{
		RGB24
	}

	public sealed class Texture2D : Texture
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>The renderer is a plain stand-in: the screen it reads is blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) => System.Array.Clear(pixels);

		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}
}
