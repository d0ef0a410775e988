/*
 * Converts game protocol packets to and from bytes, and rebuilds incoming packets from stream
 * chunks. A Packet pairs a PacketHeader, which packs code, total size and serial into eight
 * big-endian bytes, with a data array, and serializes as header, data and a 16-byte MD5.
 * PacketFactory takes arbitrary chunks and fills a header buffer, then a data buffer sized from
 * that header, then the MD5 buffer. It flags itself ready once all three are full.
 */
using System;
using BasicTypes;
using System.Security.Cryptography;
using UnityEngine;

namespace ClientConnection
{
    /// <summary>
    /// PACKET
    /// [0-3]header
    /// *uint
    /// *20bit size
    /// *12bit code
    /// [4-7]serial query (int), server sets (serial * -1)
    /// [data] 0...*
    /// [n-16...n-1]md5 hash
    /// </summary>
    public class Packet
    {
        /// <summary>
        /// The header's size always counts the whole packet: eight header bytes, the data, and the
        /// 16-byte MD5.
        /// </summary>
        public class PacketHeader
        {
            private int m_code;
            private int m_size;
            private int m_serial;

            public static int SIZE = 4 + 4;

            public int code
            {
                get { return m_code; }
                set { m_code = value; }
            }
            public int size
            {
                get { return m_size; }
                set { m_size = value; }
            }
            public int serial
            {
                get { return m_serial; }
                set { m_serial = value; }
            }

            public void readHeader(byte[] header)
            {
                // Bytes 0–3 form one big-endian uint, with size in the upper 20 bits and code in
                // the lower 12. For example, size 30 and code 5 give 30 << 12 | 5 = 122885.
                uint data = ((((header[3] + ((uint)header[2] << 8)) + ((uint)header[1] << 16)) + ((uint)header[0] << 24)));
                m_size = (int)(data >> 12);
                m_code = (int)data & 4095;
                // The serial is a signed big-endian int, so negative serials round-trip through
                // writeHeader.
                m_serial = ((header[7] + (header[6] << 8)) + (header[5] << 16)) + (header[4] << 24);
            }

            public void writeHeader(byte[] header)
            {
                // Code is masked to 12 bits. Size must fit in 20 bits, because anything above that
                // is shifted out of the uint.
                uint data = (uint)((m_size << 12) + (m_code&4095));
                header[3] = (byte)(data & 255);
                header[2] = (byte)((data >> 8) & 255);
                header[1] = (byte)((data >> 16) & 255);
                header[0] = (byte)((data >> 24) & 255);
                header[7] = (byte)(m_serial & 255);
                header[6] = (byte)((m_serial >> 8) & 255);
                header[5] = (byte)((m_serial >> 16) & 255);
                header[4] = (byte)((m_serial >> 24) & 255);
            }

            public byte[] writeHeader()
            {
                byte[] header = new byte[SIZE];
                writeHeader(header);
                return header;
            }
        }

        private PacketHeader m_header;
        private byte[] m_data;

        public Packet(byte[] header)
        {
            this.m_header = new PacketHeader();
            this.m_header.readHeader(header);
            // Data length is the total size minus the header and MD5, so size 30 leaves 6 data
            // bytes. A size below 24 gives a negative length, and the allocation throws.
            this.m_data = new byte[this.m_header.size - PacketHeader.SIZE - 16];
        }

        public Packet(int code, int serial, byte[] data)
        {
            this.m_header = new PacketHeader();
            this.m_header.code = code;
            this.m_header.serial = serial;
            // Size is derived from the data, so replacing data through the setter later does not
            // update the header.
            this.m_header.size = data.Length + PacketHeader.SIZE + 16;
            this.m_data = data;
        }

        /// <summary>
        /// A single hasher instance is shared by all packets.
        /// </summary>
        public static MD5CryptoServiceProvider m_md5hash = new MD5CryptoServiceProvider();

        public byte[] data
        {
            get { return this.m_data; }
            set { this.m_data = value; }
        }
        public int code
        {
            get { return this.m_header.code; }
        }
        public int serial
        {
            get { return this.m_header.serial; }
        }
        public int size
        {
            get { return this.m_header.size; }
        }

        /// <summary>
        /// The buffer length comes from the header's size, which must match the current data length
        /// for the three copies to fit.
        /// </summary>
        public byte[] serialize()
        {
            byte[] buff = new byte[m_header.size];
            byte[] headerBytes = m_header.writeHeader();
            byte[] md5 = this.computeMD5();
            System.Array.Copy(headerBytes, buff, headerBytes.Length);
            System.Array.Copy(m_data, 0, buff, headerBytes.Length, m_data.Length);
            System.Array.Copy(md5, 0, buff, headerBytes.Length + m_data.Length, md5.Length);
            return buff;
        }

        public byte[] computeMD5()
        {
            byte[] header = m_header.writeHeader();
            // The hash input is the header and data plus four extra bytes; 16 is subtracted for
            // the MD5 and 4 added back.
            byte[] combinedHeaderAndData = new byte[m_header.size - 16 + 4];
            System.Array.Copy(header, combinedHeaderAndData, header.Length);
            System.Array.Copy(m_data, 0, combinedHeaderAndData, header.Length, m_data.Length);
            // These four fixed bytes are appended only to the hash input and never sent.
            combinedHeaderAndData[combinedHeaderAndData.Length - 4] = 0xba;
            combinedHeaderAndData[combinedHeaderAndData.Length - 3] = 0xde;
            combinedHeaderAndData[combinedHeaderAndData.Length - 2] = 0xc0;
            combinedHeaderAndData[combinedHeaderAndData.Length - 1] = 0xde;
            byte[] md5 = m_md5hash.ComputeHash(combinedHeaderAndData, 0, combinedHeaderAndData.Length);
            return md5;
        }
    }

    /// <summary>
    /// Holds one packet at a time. After isReady, further chunks are refused, so the caller needs a
    /// new factory for the next packet.
    /// </summary>
    public class PacketFactory
    {
        private Packet m_packet = null;
        private ArrayFiller m_header_buffer = new ArrayFiller(Packet.PacketHeader.SIZE);
        private ArrayFiller m_data_buffer = null;
        private ArrayFiller m_md5_buffer = new ArrayFiller(16);
        private bool m_ready = false;

        public PacketFactory()
        {
        }

        /// <summary>
        /// Returns how many bytes of the chunk from offset were consumed, as reported by each
        /// ArrayFiller append, so the caller can pass the leftover bytes to a fresh factory.
        /// </summary>
        public int addChunk(byte[] chunk, int offset)
        {
            if (m_ready)
            {
                return 0;
            }
            int size = 0;
            size += m_header_buffer.append(chunk, offset);
            if (!m_header_buffer.isReady())
            {
                return size;
            }
            // The data buffer can only be built once the header is complete, because its length
            // comes from the header's size.
            if (m_data_buffer == null)
            {
                createDataBuffer();
            }
            size += m_data_buffer.append(chunk, offset + size);
            if (!m_data_buffer.isReady())
            {
                return size;
            }
            size += m_md5_buffer.append(chunk, offset + size);
            if (m_md5_buffer.isReady())
            {
                packetReady();
            }
            return size;
        }

        public Packet getPacket()
        {
            return m_packet;
        }

        public bool isReady()
        {
            return m_ready;
        }

        private void createDataBuffer()
        {
            m_packet = new Packet(m_header_buffer.getBuffer());
            // The filler wraps the packet's own data array, so appended bytes land directly in the
            // Packet.
            m_data_buffer = new ArrayFiller(m_packet.data);
        }

        private void packetReady()
        {
            this.m_ready = true;
        }
    }
}
