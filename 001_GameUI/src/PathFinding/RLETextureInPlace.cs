/*
 * Compresses a single-channel byte image, taken from the red channel of a Texture2D, into a
 * row-by-row run-length byte stream and reads texels directly from that stream without expanding
 * it. build copies the red bytes and hands them to compress, which writes a header (MAGIC, then
 * width and height as little-endian 16-bit values) and, for each row, a type byte followed by that
 * row's encoded data. m_lines keeps the byte offset of every row's type byte, so getTexel can jump
 * to a row and walk its runs. deserialize validates a stream produced this way and rebuilds
 * m_lines, accepting rows that are either plain runs or patches over the row above. serialize
 * hands out the compressed array itself.
 */
using UnityEngine;
using System.IO;

namespace PathFinding
{
	namespace Tools
	{
		public class RLETextureInPlace
		{
			private const byte MAGIC = 12; //this is a dubious magic number
			private const byte LINE_RLE = 77; //M
			private const byte LINE_DIFFED_WITH_PREVIOUS = 69; //E

			private int m_width;
			private int m_height;

			private byte[] m_compressed;
			/// <summary>
			/// Byte offset into m_compressed of each row's type byte, indexed by row; getTexel
			/// depends on this being filled by compress or deserialize before any read.
			/// </summary>
			private int[] m_lines;

			public RLETextureInPlace() {}

			public RLETextureInPlace( Texture2D texture)
			{
				build(texture);
			}

			public int width { 
				get { return m_width; }
			}

			public int height {
				get { return m_height; }
			}

			/// <summary>
			/// Texels at or beyond width or height read as 0, as do rows not stored as plain runs.
			/// Otherwise it adds run lengths until they pass x; with runs (3,5),(1,0), x=3 gives
			/// read=3 (not past 3), then read=4, returning 0.
			/// </summary>
			public byte getTexel(int x, int y)
			{
				if(y >= height || x >= width)
				{
					return 0;
				}

				int position = m_lines[y];

				byte lineType = m_compressed[position++];

				if(lineType != LINE_RLE) //currently SHOULD not happen, only RLE encoded lines
				{
					return 0;
				}

				int read = 0;
				while(true)
				{
					int s = (int) readUInt16FromMemory(m_compressed, ref position);
					byte container = m_compressed[position++];

					read += s;
					if(read > x)
					{
						return container;
					}
				}
			}

			public byte[] getTexels()
			{
				// Row-major layout: texel (col,row) lands at row*width+col.
				byte[] texels = new byte[width* height];

				for(int row = 0; row < height; ++row)
				{
					for(int col = 0; col < width; ++col)
					{
						texels[row*width + col] = getTexel(col,row);
					}
				}

				return texels;
			}

			public void build(Texture2D source)
			{
				m_width = source.width;
				m_height = source.height;
				byte[] texels = new byte[m_width * m_height];

				Color32[] pixels = source.GetPixels32();
				int index = 0;
				for(int y = 0; y < m_height; ++y)
				{
					for(int x = 0; x < m_width; ++x)
					{
						// pixels and texels share the same row-major index, so only the red byte
						// of each Color32 is kept.
						texels[index] = pixels[index].r;
						++index;
					}
				}

				compress(texels);
			}

			public byte[] serialize()
			{
				return m_compressed;
			}

			private void compress(byte[] texels, bool useDiff=false)
			{
				MemoryStream stream = new MemoryStream(); //compression stream

				// compress writes row 0 unconditionally, so height must be at least 1 here.
				m_lines = new int[height];

				//first add the header
				stream.WriteByte(MAGIC);

				writeUInt16ToStream(stream, (uint)width);
				writeUInt16ToStream(stream, (uint)height);

				//build the stream
				//the first line is always a compressed RLE line, the rest can be diffed
				m_lines[0] = (int)stream.Position;
				stream.WriteByte(LINE_RLE);
				compressLine(stream, 0, texels);

				for(int row = 1; row < height; ++row)
				{
					int index = row * width;
					m_lines[row] = (int)stream.Position;

					// useDiff defaults to false, so build always stores plain run rows; the diff
					// branch picks whichever encoding its size estimate says is smaller, keeping
					// runs on a tie.
					if(useDiff)
					{
						int diffSize = calcLineDiffSize(index, texels);
						int compSize = calcLineCompressionSize(index, texels);

						if(diffSize < compSize)
						{
							stream.WriteByte(LINE_DIFFED_WITH_PREVIOUS);
							diffLine(stream, index, texels);
						}
						else
						{
							stream.WriteByte(LINE_RLE);
							compressLine(stream, index, texels);
						}
					}
					else
					{
						stream.WriteByte(LINE_RLE);
						compressLine(stream, index, texels);
					}
				}

				m_compressed = stream.ToArray();
			}

			public void deserialize(byte[] src)
			{
				// The clone keeps later changes to the caller's array from reaching getTexel.
				m_compressed = (byte[]) src.Clone(); //clone it for sanity
				MemoryStream stream = new MemoryStream(src);
				if((byte)stream.ReadByte() != MAGIC)
				{
					throw new System.SystemException("unknown rle texture type");
				}

				//first, read the width and Height
				m_width = (int)readUInt16FromStream(stream);
				m_height = (int)readUInt16FromStream(stream);
				// Zero height is rejected because row 0's type byte is read unconditionally below.
				if(m_height == 0)
				{
					throw new System.SystemException("bad rle texture size");
				}

				//prep the texel array, hold on to the position for each line
				byte[] texels = new byte[width*height];
				m_lines = new int[height];

				//first, make sure the header is OK
				m_lines[0] = (int)stream.Position;
				if((byte)stream.ReadByte() != LINE_RLE)
				{
					throw new System.SystemException("bad line header!");
				}

				decompressLine(stream, 0, texels);

				//now process the other lines
				for(int row = 1; row < height; ++row)
				{
					m_lines[row] = (int)stream.Position;
					int index = row*width;
					byte type = (byte)stream.ReadByte();
					if(type == LINE_DIFFED_WITH_PREVIOUS)
					{
						dediffLine(stream, index, texels);
					}
					else if (type == LINE_RLE)
					{
						decompressLine(stream, index, texels);
					}
					else
					{
						throw new System.SystemException("unknown header at line: " + row);
					}
				}
			}

			/// <summary>
			/// Mirrors diffLine's output size: 5 bytes per patch (offset, count, value) covering
			/// consecutive texels that differ from the row above and share one value. The final 5
			/// accounts for the trailing patch diffLine always writes, even when current is 0.
			/// </summary>
			private int calcLineDiffSize(int start, byte[] texture)
			{
				int prevLineOffset = start - width;

				int size = 0;
				int current = 0;
				byte type = 0;
				for(int i = 0; i < width; ++i)
				{
					byte c = texture[start+i];
					byte p = texture[prevLineOffset+i];
					if(c == p)
					{
						if(current > 0)
						{
							size += 5; //(2+2+NN)
							current = 0;
						}
					}
					else
					{
						if(current > 0)
						{
							if(type == c)
							{
								++current;
							}
							else
							{
								size += 5;
								type = c;
								current = 1;
							}
						}
						else
						{
							type = c;
							current = 1;
						}
					}
				}

				size += 5;
				return size;
			}


			/// <summary>
			/// Mirrors compressLine's output size at 3 bytes per run; a row 5,5,0 gives two runs,
			/// so 6.
			/// </summary>
			private int calcLineCompressionSize(int start, byte[] texture)
			{
				int size = 0;

				int current = 0;
				byte type = 0;
				for(int i = 0; i < width; ++i)
				{
					byte c = texture[start+i];
					if(type == c)
					{
						++current;
					}
					else
					{
						if(current > 0)
						{
							size += 3; //2 for the count, 1 for the type
						}
						current = 1;
						type = c;
					}
				}
				if(current > 0)
				{
					size += 3; //2 for the count, 1 for the type
				}
				return size;
			}



			/// <summary>
			/// Writes (count as 16-bit, value) pairs for each run of equal texels; row 5,5,5,0
			/// becomes 03 00 05 01 00 00. type starts at 0, so a leading 0 texel simply starts the
			/// first run at count 1.
			/// </summary>
			private void compressLine(MemoryStream s, int start, byte[] texture)
			{
				int current = 0;
				byte type = 0;
				for(int i = 0; i < width; ++i)
				{
					byte c = texture[start+i];
					if(type == c)
					{
						++current;
					}
					else
					{
						if(current > 0)
						{
							writeUInt16ToStream(s, (uint)current);
							s.WriteByte(type);
						}
						current = 1;
						type = c;
					}
				}
				if(current > 0)
				{
					writeUInt16ToStream(s, (uint)current);
					s.WriteByte(type);
				}
			}


			//diff this line with its predecessor
			private void diffLine(MemoryStream s, int start, byte[] texture)
			{
				// Each patch is (start column, length, value) and overwrites texels copied from
				// the previous row.
				int prevLineOffset = start -width;

				int current = 0;
				byte type = 0;
				for(int i = 0; i < width; ++i)
				{
					byte c = texture[start+i];
					byte p = texture[prevLineOffset+i];
					if(c == p)
					{
						if(current > 0)
						{
							writeUInt16ToStream(s, (uint)(i - current)); //offset of previous
							writeUInt16ToStream(s, (uint)current);
							s.WriteByte(type);
							current = 0;
						}
					}
					else
					{
						if(current > 0)
						{
							if(type == c)
							{
								++current;
							}
							else
							{
								writeUInt16ToStream(s, (uint)(i - current)); //offset of previous
								writeUInt16ToStream(s, (uint)current);
								s.WriteByte(type);
								type = c;
								current = 1;
							}
						}
						else
						{
							type = c;
							current = 1;
						}
					}
				}

				// This last patch always ends exactly at width, which is what stops dediffLine's
				// loop; with no pending run it is (width, 0, 0).
				writeUInt16ToStream(s, (uint)(width - current)); //offset of previous
				writeUInt16ToStream(s, (uint)current);
				s.WriteByte(type);
			}


			private void decompressLine(MemoryStream s, int start, byte[] texture)
			{
				int read = 0;
				while(read < width)
				{
					int span = (int)readUInt16FromStream(s);
					byte type = (byte)s.ReadByte();
					// A run that would pass the row end throws, so a decoded row never spills into
					// the next one.
					if(span > width - read)
					{
						throw new System.SystemException("bad rle span");
					}

					for(int i = 0; i < span; ++i)
					{
						texture[start + read + i] = type;
					}
					read += span;
				}
			}

			private void dediffLine(MemoryStream s, int start, byte[] texture)
			{
				int prevLineOffset = start -width;

				//first, copy the previous line
				for(int i = 0; i < width; ++i)
				{
					texture[start+i] = texture[prevLineOffset+i];
				}

				int read = 0;
				int span = 0;
				byte type = 0;
				while(read < width)
				{
					// read is replaced by each patch's start column, so patches may skip unchanged
					// texels; the loop ends once a patch reaches the row end.
					read = (int)readUInt16FromStream(s);
					span = (int)readUInt16FromStream(s);
					type = (byte)s.ReadByte();
					if(read > width || span > width - read)
					{
						throw new System.SystemException("bad rle diff span");
					}

					for(int i = 0; i < span; ++i)
					{
						texture[start + read + i] = type;
					}
					read += span;
				}
			}


			/// <summary>
			/// Little-endian; only the low 16 bits are kept, so counts and sizes above 65535 do not
			/// survive.
			/// </summary>
			private void writeUInt16ToStream(MemoryStream stream, uint i)
			{
				stream.WriteByte((byte)((i >> 0) &  0xff));
				stream.WriteByte((byte)((i >> 8) &  0xff));
			}

			private uint readUInt16FromStream(MemoryStream stream)
			{
				int lo = stream.ReadByte();
				int hi = stream.ReadByte();
				// ReadByte returns -1 at end of stream, turning truncated input into an exception
				// instead of a wrong value.
				if(lo < 0 || hi < 0)
				{
					throw new System.SystemException("unexpected end of rle data");
				}
				uint ret = 0;
				ret |= (uint)lo;
				ret |= (uint)(hi << 8);
				return ret;
			}

			private uint readUInt16FromMemory(byte[] data, ref int position)
			{
				// Same little-endian order as writeUInt16ToStream, read from the array directly so
				// getTexel needs no stream.
				uint ret = data[position] + ((uint)data[position+1] << 8);
				position += 2;
				return ret;
			}

			/// <summary>
			/// Size mismatches are checked first; after that it compares fully decoded texels and
			/// logs the first differing flat index.
			/// </summary>
			public bool isEqual(RLETextureInPlace other)
			{
				if(width != other.width)
				{
					Debug.LogWarning("bad width: " + other.width);
					return false;
				}

				if(height != other.height)
				{
					Debug.LogWarning ("bad height: " + other.height);
					return false;
				}

				byte[] t1 = getTexels();
				byte[] t2 = other.getTexels();
				for(int i = 0; i < t1.Length; ++i)
				{
					if(t1[i] != t2[i])
					{
						Debug.LogWarning("texture different at : " + i);
						return false;
					}
				}
				return true;
			}
		}
	}
}
