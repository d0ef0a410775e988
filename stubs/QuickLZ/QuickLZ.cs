// Stand-in for the QuickLZ compression library (class QuickLZ, global namespace), which no
// package serves. Only what the game's code calls: decompress(byte[]), which reads one block
// of the QuickLZ 1.5 format (not streaming mode), written from the format's description.
//
// A block: a header, then the data.
//   header byte 0: bit 0 = compressed, bit 1 = 9-byte header (else 3 bytes), bits 2-3 = level,
//                  bits 4-5 = streaming buffer (0 when not streaming), bit 6 always set.
//   3-byte header: [flags][compressed size: 1 byte][decompressed size: 1 byte]
//   9-byte header: [flags][compressed size: 4 bytes LE][decompressed size: 4 bytes LE]
// Compressed data: 32-bit little-endian control words, each followed by up to 31 items; bit 0
// of the word tells the first item (0 = one literal byte, 1 = a back reference), bit 1 the
// next, and so on; the highest bit left set marks the end of the word.
//   level 1: a reference names, through a 12-bit hash of the 3 bytes it starts with, the latest
//            earlier position in the output with that hash (both sides keep the same table).
//   level 3: a reference holds its distance back from the current output position.

using System;
using System.IO;

public static class QuickLZ
{
	private const int HASH_VALUES = 4096;

	public static byte[] decompress(byte[] source)
	{
		if (source == null || source.Length < 3)
			throw new InvalidDataException("QuickLZ: block shorter than its header");

		int flags = source[0];
		int headerLength = (flags & 2) != 0 ? 9 : 3;
		int size = headerLength == 9 ? (int)readUInt32(source, 5) : source[2];
		int level = (flags >> 2) & 3;

		byte[] destination = new byte[size];
		if ((flags & 1) == 0)
		{
			Array.Copy(source, headerLength, destination, 0, size);
			return destination;
		}
		if ((flags & 0x30) != 0)
			throw new NotSupportedException("QuickLZ: streaming-mode blocks need the earlier blocks of their stream");
		if (level != 1 && level != 3)
			throw new NotSupportedException("QuickLZ: compression level " + level + " is not supported");

		int[] hashtable = level == 1 ? new int[HASH_VALUES] : null;
		int lastHashed = -1;
		int src = headerLength;
		int dst = 0;
		uint control = 1;

		while (dst < size)
		{
			if (control == 1)
			{
				control = readUInt32(source, src);
				src += 4;
			}

			if ((control & 1) == 0)
			{
				destination[dst++] = source[src++];
				control >>= 1;
				if (level == 1)
				{
					// positions whose 3 bytes are all known now
					while (lastHashed < dst - 3)
					{
						lastHashed++;
						hashtable[hashAt(destination, lastHashed)] = lastHashed;
					}
				}
				continue;
			}

			control >>= 1;
			int from;
			int length;
			if (level == 1)
			{
				int code = source[src] | (source[src + 1] << 8);
				from = hashtable[code >> 4];
				if ((code & 0xf) != 0)
				{
					length = (code & 0xf) + 2;
					src += 2;
				}
				else
				{
					length = source[src + 2];
					src += 3;
				}
			}
			else
			{
				int b0 = source[src];
				int distance;
				if ((b0 & 3) == 0)
				{
					distance = b0 >> 2;
					length = 3;
					src += 1;
				}
				else if ((b0 & 2) == 0)
				{
					distance = (b0 | (source[src + 1] << 8)) >> 2;
					length = 3;
					src += 2;
				}
				else if ((b0 & 1) == 0)
				{
					distance = (b0 | (source[src + 1] << 8)) >> 6;
					length = ((b0 >> 2) & 15) + 3;
					src += 2;
				}
				else if ((b0 & 127) != 3)
				{
					int code = b0 | (source[src + 1] << 8) | (source[src + 2] << 16);
					distance = (code >> 7) & 0x1ffff;
					length = ((code >> 2) & 0x1f) + 2;
					src += 3;
				}
				else
				{
					uint code = readUInt32(source, src);
					distance = (int)(code >> 15);
					length = (int)((code >> 7) & 255) + 3;
					src += 4;
				}
				from = dst - distance;
			}

			if (from < 0 || from >= dst || dst + length > size)
				throw new InvalidDataException("QuickLZ: reference outside the data");
			// byte by byte: a reference may overlap the bytes it writes
			for (int i = 0; i < length; i++)
				destination[dst + i] = destination[from + i];
			dst += length;

			if (level == 1)
			{
				// hash up to the start of the reference; its inner positions stay unhashed
				while (lastHashed < dst - length)
				{
					lastHashed++;
					hashtable[hashAt(destination, lastHashed)] = lastHashed;
				}
				lastHashed = dst - 1;
			}
		}
		return destination;
	}

	private static int hashAt(byte[] data, int position)
	{
		int value = data[position] | (data[position + 1] << 8) | (data[position + 2] << 16);
		return ((value >> 12) ^ value) & (HASH_VALUES - 1);
	}

	private static uint readUInt32(byte[] data, int position)
	{
		return (uint)(data[position] | (data[position + 1] << 8) | (data[position + 2] << 16) | (data[position + 3] << 24));
	}
}
