// Stand-in for the Unity engine (UnityEngine): assets. Art and sound are not rebuilt: sprites and
// clips are blank placeholders with a size or a length; Texture2D encodes real (blank) PNG files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class Sprite : Object
	{
		internal Vector2 size = new Vector2(1, 1);
		public Sprite() { }
		/// <summary>A blank sprite of this size in world units.</summary>
		public Sprite(string name, float width, float height) { this.name = name; size = new Vector2(width, height); }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { size = new Vector2(rect.width / 100, rect.height / 100) };
		}
	}

	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		/// <summary>A silent clip of this length in seconds.</summary>
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public sealed class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
	}

	public sealed class Material : Object
	{
		public Color color = Color.white;
		Dictionary<string, object> properties = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source)
		{
			name = source.name; color = source.color;
			properties = new Dictionary<string, object>(source.properties);
		}
		public void SetFloat(string propertyName, float value) { properties[propertyName] = value; }
		public void SetColor(string propertyName, Color value) { properties[propertyName] = value; }
	}

	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4 }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }

		/// <summary>Nothing is rendered, so the pixels read back stay blank.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }

		/// <summary>A PNG file of this size with blank (black) RGB pixels.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			BigEndian(ihdr, 0, width); BigEndian(ihdr, 4, height);
			ihdr[8] = 8; ihdr[9] = 2;
			Chunk(png, "IHDR", ihdr);
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>Reads the size of a PNG file; false if the data is not one.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}

		static void BigEndian(byte[] b, int at, int v)
		{
			b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] head = new byte[8];
			BigEndian(head, 0, data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			byte[] crc = new byte[4];
			uint c = Crc(data, 0, data.Length, Crc(head, 4, 4, 0xFFFFFFFF)) ^ 0xFFFFFFFF;
			BigEndian(crc, 0, (int)c);
			s.Write(crc, 0, 4);
		}

		static uint Crc(byte[] b, int at, int count, uint c)
		{
			for (int i = at; i < at + count; i++)
			{
				c ^= b[i];
				for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
			}
			return c;
		}
	}

	/// <summary>A form for an upload: its fields and files are kept for whoever receives it.</summary>
	public sealed class WWWForm
	{
		public Dictionary<string, string> fields = new Dictionary<string, string>();
		public Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { files[fieldName] = contents; }
	}
}
