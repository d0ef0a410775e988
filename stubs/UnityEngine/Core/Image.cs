// The engine's stand-in: image bytes for Texture2D: PNG (8-bit, not interlaced) read and written; of a JPEG only the size is read.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	internal static class ImageCodec
	{
		static int BE(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }

		internal static bool Decode(Texture2D tex, byte[] d)
		{
			if (d == null || d.Length < 24) return false;
			if (d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G') return DecodePng(tex, d);
			if (d[0] == 0xFF && d[1] == 0xD8)
				for (int i = 2; i + 9 < d.Length && d[i] == 0xFF; i += 2 + (d[i + 2] << 8 | d[i + 3]))
					if (d[i + 1] >= 0xC0 && d[i + 1] <= 0xCF && d[i + 1] != 0xC4 && d[i + 1] != 0xC8 && d[i + 1] != 0xCC)
					{
						tex.Resize(d[i + 7] << 8 | d[i + 8], d[i + 5] << 8 | d[i + 6]);
						return true;
					}
			return false;
		}

		static bool DecodePng(Texture2D tex, byte[] d)
		{
			int w = 0, h = 0, depth = 0, type = 0, interlace = 0;
			byte[] palette = null, alpha = null;
			var idat = new MemoryStream();
			for (int p = 8; p + 8 <= d.Length;)
			{
				int len = BE(d, p); string kind = System.Text.Encoding.ASCII.GetString(d, p + 4, 4); int s = p + 8;
				if (s + len > d.Length) return false;
				if (kind == "IHDR") { w = BE(d, s); h = BE(d, s + 4); depth = d[s + 8]; type = d[s + 9]; interlace = d[s + 12]; }
				else if (kind == "PLTE") palette = new ArraySegment<byte>(d, s, len).ToArray();
				else if (kind == "tRNS") alpha = new ArraySegment<byte>(d, s, len).ToArray();
				else if (kind == "IDAT") idat.Write(d, s, len);
				else if (kind == "IEND") break;
				p = s + len + 4;
			}
			if (w <= 0 || h <= 0) return false;
			tex.Resize(w, h);
			if (depth != 8 || interlace != 0) return true;
			int bpp = type == 2 ? 3 : type == 4 ? 2 : type == 6 ? 4 : 1, stride = w * bpp;
			var raw = new MemoryStream();
			idat.Position = 0;
			using (var z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
			var data = raw.ToArray();
			var prev = new byte[stride]; var row = new byte[stride];
			for (int y = 0; y < h && (y + 1) * (stride + 1) <= data.Length; y++)
			{
				int f = data[y * (stride + 1)];
				Array.Copy(data, y * (stride + 1) + 1, row, 0, stride);
				for (int i = 0; i < stride; i++)
				{
					int a = i >= bpp ? row[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
					int pa = Math.Abs(b - c), pb = Math.Abs(a - c), pc = Math.Abs(a + b - 2 * c);
					int add = f == 1 ? a : f == 2 ? b : f == 3 ? (a + b) / 2 : f == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
					row[i] = (byte)(row[i] + add);
				}
				for (int x = 0; x < w; x++)
				{
					int o = x * bpp; byte r, g, bl, al = 255;
					if (type == 3) { int k = row[o]; r = palette[k * 3]; g = palette[k * 3 + 1]; bl = palette[k * 3 + 2]; if (alpha != null && k < alpha.Length) al = alpha[k]; }
					else if (bpp <= 2) { r = g = bl = row[o]; if (bpp == 2) al = row[o + 1]; }
					else { r = row[o]; g = row[o + 1]; bl = row[o + 2]; if (bpp == 4) al = row[o + 3]; }
					tex.SetPixel(x, h - 1 - y, new Color32(r, g, bl, al));
				}
				var t = prev; prev = row; row = t;
			}
			return true;
		}

		static uint[] s_Crc;
		static uint Crc(byte[] b, int start, int count)
		{
			if (s_Crc == null)
			{
				var table = new uint[256];
				for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; table[n] = c; }
				s_Crc = table;
			}
			uint crc = 0xFFFFFFFF;
			for (int i = start; i < start + count; i++) crc = s_Crc[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
			return crc ^ 0xFFFFFFFF;
		}

		// RGBA, 8 bits a channel, rows from the top.
		internal static byte[] EncodePng(Texture2D tex)
		{
			int w = tex.width, h = tex.height;
			var raw = new MemoryStream();
			using (var z = new ZLibStream(raw, CompressionLevel.Optimal, true))
				for (int y = h - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					for (int x = 0; x < w; x++) { Color32 c = tex.GetPixel(x, y); z.WriteByte(c.r); z.WriteByte(c.g); z.WriteByte(c.b); z.WriteByte(c.a); }
				}
			var o = new MemoryStream();
			o.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
			void Chunk(string kind, byte[] data)
			{
				var c = new byte[data.Length + 4];
				System.Text.Encoding.ASCII.GetBytes(kind, 0, 4, c, 0);
				Array.Copy(data, 0, c, 4, data.Length);
				o.Write(new[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length }, 0, 4);
				o.Write(c, 0, c.Length);
				uint crc = Crc(c, 0, c.Length);
				o.Write(new[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, 0, 4);
			}
			Chunk("IHDR", new byte[] { (byte)(w >> 24), (byte)(w >> 16), (byte)(w >> 8), (byte)w, (byte)(h >> 24), (byte)(h >> 16), (byte)(h >> 8), (byte)h, 8, 6, 0, 0, 0 });
			Chunk("IDAT", raw.ToArray());
			Chunk("IEND", new byte[0]);
			return o.ToArray();
		}
	}
}
