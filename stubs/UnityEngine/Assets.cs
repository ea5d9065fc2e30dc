// A stand-in for the Unity engine (part: assets and scene components: Texture, Texture2D, AudioClip, AudioSource,
// TextAsset, Material, Mesh, MeshFilter, Renderer, TrailRenderer, TextMesh, ParticleSystem, Camera,
// TouchScreenKeyboard), written from the game's calls. Not Unity's code. Nothing renders or sounds: a texture keeps
// its PNG bytes, and a played sound is a line in EngineLoop.Lines.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;

namespace UnityEngine
{
	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		byte[] png;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		// Takes PNG data only (size from its IHDR header); anything else is refused and leaves the texture as it was.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24 || !Png.HasSignature(data))
				return false;
			png = (byte[])data.Clone();
			width = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(16));
			height = BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(20));
			return true;
		}

		// The loaded PNG, or a blank (transparent) PNG of the texture's size.
		public byte[] EncodeToPNG() => png != null ? (byte[])png.Clone() : Png.Blank(width, height);
	}

	// The PNG file format, as far as the stand-in needs it: the signature, the IHDR size, and a blank RGBA image.
	static class Png
	{
		static readonly byte[] signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

		internal static bool HasSignature(byte[] data)
		{
			for (int i = 0; i < signature.Length; i++)
				if (data[i] != signature[i])
					return false;
			return data[12] == 'I' && data[13] == 'H' && data[14] == 'D' && data[15] == 'R';
		}

		internal static byte[] Blank(int width, int height)
		{
			width = Math.Max(width, 1);
			height = Math.Max(height, 1);
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal, leaveOpen: true))
			{
				byte[] row = new byte[1 + width * 4]; // filter byte 0, then RGBA 0,0,0,0
				for (int y = 0; y < height; y++)
					z.Write(row, 0, row.Length);
			}
			byte[] ihdr = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(ihdr, width);
			BinaryPrimitives.WriteInt32BigEndian(ihdr.AsSpan(4), height);
			ihdr[8] = 8; // bit depth
			ihdr[9] = 6; // colour type RGBA
			MemoryStream file = new MemoryStream();
			file.Write(signature, 0, signature.Length);
			Chunk(file, "IHDR", ihdr);
			Chunk(file, "IDAT", pixels.ToArray());
			Chunk(file, "IEND", new byte[0]);
			return file.ToArray();
		}

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BinaryPrimitives.WriteInt32BigEndian(b, data.Length);
			for (int i = 0; i < 4; i++)
				b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			BinaryPrimitives.WriteUInt32BigEndian(b.AsSpan(8 + data.Length), Crc32.HashToUInt32(b.AsSpan(4, 4 + data.Length)));
			s.Write(b, 0, b.Length);
		}
	}

	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		// A silent clip of the given size (Unity's signature).
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
			new AudioClip { name = name, length = (float)lengthSamples / frequency };
	}

	// Play logs "[sound] <clip> plays on <object>"; isPlaying holds for the clip's length in game time.
	public sealed class AudioSource : Behaviour
	{
		double endTime;

		public AudioClip clip;

		public bool isPlaying => Time.timeD < endTime;

		public void Play()
		{
			endTime = Time.timeD + clip.length;
			EngineLoop.Log("[sound] " + clip.name + " plays on " + name);
		}
	}

	public class TextAsset : Object
	{
		public TextAsset() : this("") { }
		public TextAsset(string text) { this.text = text; }

		public string text { get; }
	}

	public class Material : Object { }

	public sealed class Mesh : Object { }

	public sealed class MeshFilter : Component { }

	public class Renderer : Component { }

	public class TrailRenderer : Renderer { }

	public sealed class TextMesh : Component { }

	public sealed class ParticleSystem : Component { }

	public sealed class Camera : Behaviour { }

	public sealed class TouchScreenKeyboard { }
}
