// Stand-in for Unity's engine (UnityEngine), not Unity's code: written from how the project calls it.
// Textures: sizes, formats and filters; Texture2D keeps its pixels (bottom row first) and writes real PNGs.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
	public enum TextureFormat {
		Alpha8 = 1,
		ARGB4444 = 2,
		RGB24 = 3,
		RGBA32 = 4,
		ARGB32 = 5,
		RGB565 = 7,
		RGBA4444 = 13,
		BGRA32 = 14,
	}

	public enum FilterMode {
		Point = 0,
		Bilinear = 1,
		Trilinear = 2,
	}

	public enum RenderTextureFormat {
		ARGB32 = 0,
		Depth = 1,
		ARGBHalf = 2,
		Shadowmap = 3,
		RGB565 = 4,
		ARGB4444 = 5,
		ARGB1555 = 6,
		Default = 7,
	}

	public class Texture : Object {
		internal int width_;
		internal int height_;
		private FilterMode filterMode_ = FilterMode.Bilinear;

		public int width { get { return width_; } }
		public int height { get { return height_; } }
		public FilterMode filterMode { get { return filterMode_; } set { filterMode_ = value; } }
	}

	public sealed class Texture2D : Texture {
		private TextureFormat format_;
		private Color32[] pixels_;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {}

		// mipChain: no mip levels are kept, only the base image
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) {
			Reinit(width, height, textureFormat);
		}

		internal void Reinit(int width, int height, TextureFormat textureFormat) {
			width_ = width;
			height_ = height;
			format_ = textureFormat;
			pixels_ = new Color32[width * height];
		}

		public TextureFormat format { get { return format_; } }

		public Color32[] GetPixels32() {
			return (Color32[])pixels_.Clone();
		}

		public void SetPixels32(Color32[] colors) {
			Array.Copy(colors, pixels_, pixels_.Length);
		}

		// copies the source region of the active render target (what was cleared into it) to (destX, destY)
		public void ReadPixels(Rect source, int destX, int destY) {
			RenderTexture src = RenderTexture.active;
			int srcW = src != null ? src.width : Screen.width;
			int srcH = src != null ? src.height : Screen.height;
			Color32 fill = GL.TargetFill();
			int sx = (int)source.x;
			int sy = (int)source.y;
			for (int y = 0; y < (int)source.height; y++) {
				for (int x = 0; x < (int)source.width; x++) {
					int dx = destX + x;
					int dy = destY + y;
					if (sx + x < 0 || sy + y < 0 || sx + x >= srcW || sy + y >= srcH) continue;
					if (dx < 0 || dy < 0 || dx >= width_ || dy >= height_) continue;
					pixels_[dy * width_ + dx] = fill;
				}
			}
		}

		// the pixels live on the CPU side only: nothing to upload
		public void Apply() {
		}

		public byte[] EncodeToPNG() {
			return Png.Encode(width_, height_, pixels_);
		}
	}

	public class RenderTexture : Texture {
		private static RenderTexture active_;

		private int depth_;
		private RenderTextureFormat format_;
		private bool enableRandomWrite_;
		internal Color32 fill_;	// the colour it was last cleared to

		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) {
			width_ = width;
			height_ = height;
			depth_ = depth;
			format_ = format;
		}

		public int depth { get { return depth_; } }
		public RenderTextureFormat format { get { return format_; } }
		public bool enableRandomWrite { get { return enableRandomWrite_; } set { enableRandomWrite_ = value; } }

		public static RenderTexture active { get { return active_; } set { active_ = value; } }
	}

	public static class ImageConversion {
		// takes the size from the PNG header; the pixels stay blank
		public static bool LoadImage(this Texture2D tex, byte[] data) {
			int w, h;
			if (!Png.ReadSize(data, out w, out h)) {
				return false;
			}
			tex.Reinit(w, h, TextureFormat.ARGB32);
			return true;
		}
	}

	internal static class Png {
		private static readonly byte[] SIGNATURE = { 137, 80, 78, 71, 13, 10, 26, 10 };
		private static uint[] crcTable_;

		internal static bool ReadSize(byte[] data, out int width, out int height) {
			width = 0;
			height = 0;
			if (data == null || data.Length < 24) {
				return false;
			}
			for (int i = 0; i < SIGNATURE.Length; i++) {
				if (data[i] != SIGNATURE[i]) return false;
			}
			if (data[12] != 'I' || data[13] != 'H' || data[14] != 'D' || data[15] != 'R') {
				return false;
			}
			width = ReadInt(data, 16);
			height = ReadInt(data, 20);
			return true;
		}

		private static int ReadInt(byte[] d, int p) {
			return (d[p] << 24) | (d[p + 1] << 16) | (d[p + 2] << 8) | d[p + 3];
		}

		// RGBA, 8 bits per channel; pixels are stored bottom row first, PNG rows go top first
		internal static byte[] Encode(int width, int height, Color32[] pixels) {
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true)) {
				byte[] row = new byte[1 + width * 4];
				for (int y = height - 1; y >= 0; y--) {
					row[0] = 0;
					for (int x = 0; x < width; x++) {
						Color32 c = pixels[y * width + x];
						row[1 + x * 4] = c.r;
						row[2 + x * 4] = c.g;
						row[3 + x * 4] = c.b;
						row[4 + x * 4] = c.a;
					}
					z.Write(row, 0, row.Length);
				}
			}
			MemoryStream png = new MemoryStream();
			png.Write(SIGNATURE, 0, SIGNATURE.Length);
			byte[] ihdr = new byte[13];
			WriteInt(ihdr, 0, width);
			WriteInt(ihdr, 4, height);
			ihdr[8] = 8;	// bit depth
			ihdr[9] = 6;	// colour type RGBA
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", raw.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		private static void WriteInt(byte[] d, int p, int v) {
			d[p] = (byte)(v >> 24);
			d[p + 1] = (byte)(v >> 16);
			d[p + 2] = (byte)(v >> 8);
			d[p + 3] = (byte)v;
		}

		private static void WriteChunk(Stream s, string type, byte[] data) {
			byte[] head = new byte[8];
			WriteInt(head, 0, data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8);
			s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFFu;
			crc = Crc(crc, head, 4, 4);
			crc = Crc(crc, data, 0, data.Length);
			byte[] tail = new byte[4];
			WriteInt(tail, 0, (int)(crc ^ 0xFFFFFFFFu));
			s.Write(tail, 0, 4);
		}

		private static uint Crc(uint crc, byte[] d, int offset, int count) {
			if (crcTable_ == null) {
				uint[] t = new uint[256];
				for (uint n = 0; n < 256; n++) {
					uint c = n;
					for (int k = 0; k < 8; k++) {
						c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
					}
					t[n] = c;
				}
				crcTable_ = t;
			}
			for (int i = offset; i < offset + count; i++) {
				crc = crcTable_[(crc ^ d[i]) & 0xFF] ^ (crc >> 8);
			}
			return crc;
		}
	}
}
