/*
 * Fills a fixed-size byte buffer from successive chunks until it is full; isReady turns true once
 * the last byte arrives.
 */
using System;
using System.Linq;

namespace ClientConnection
{
	class ArrayFiller
	{
		private int m_bytes_written;
		private byte[] m_buffer;
		private bool m_done;

		public ArrayFiller(byte[] buffer)
		{
			m_buffer = buffer;
			m_bytes_written = 0;
		}

		public ArrayFiller(int len)
		{
			m_buffer = new byte[len];
			m_bytes_written = 0;
		}

		public int append(byte[] chunk, int offset)
		{
			// Copies only what fits: a 10-byte chunk at offset 4 with 3 free slots copies 3,
			// leaving 3 for the caller.
			int bytes_written = Math.Min(chunk.Length - offset, m_buffer.Length - m_bytes_written);

			Array.Copy(chunk, offset, m_buffer, m_bytes_written, bytes_written);
			m_bytes_written += bytes_written;

			if(m_bytes_written == m_buffer.Length)
			{
				m_done = true;
			}

			return bytes_written;
		}

		public bool isReady()
		{
			return m_done;
		}

		public byte[] getBuffer()
		{
			return m_buffer;
		}
	}
}
