/*
 * Base class for a polled TCP client. Outgoing messages wait in a queue, with one priority slot
 * set by sendFirst, and are staged one at a time into a 1 MiB send buffer. Received chunks wait in
 * a queue until getChunk takes them. Subclasses supply connect, disconnect, trySend and tryRead;
 * update and getChunk call them, and send calls trySend right after queueing a message.
 */
using System;
using BasicTypes;
using ClientConnection;
using System.Collections.Generic;
using System.Net.Sockets;

using UnityEngine;

namespace ClientConnection
{
    public abstract class ITcpConnection
    {
        protected byte[] m_read_buffer = new byte[READ_BUFFER_SIZE];
        protected byte[] m_send_buffer = new byte[SEND_BUFFER_SIZE];
        protected Queue<byte[]> m_received = new Queue<byte[]>();
        protected Queue<byte[]> m_to_send = new Queue<byte[]>();

        public delegate void OnConnectionBroken(ITcpConnection tcpConnection);

        protected const int READ_BUFFER_SIZE = 1024 * 1024;
        protected const int SEND_BUFFER_SIZE = 1024 * 1024;

        protected OnConnectionBroken m_onConnectionBroken;

        /// <summary>
        /// Starts as WAITING; update does I/O only while the status is CONNECTED.
        /// </summary>
        protected ConnectionStatus m_status = ConnectionStatus.WAITING;
        private string m_private_error_message = string.Empty;

        protected byte[] m_to_send_first = null;

        protected int m_send_buffer_len = 0;
        protected int m_send_buffer_offset = 0;

        protected string m_host;
        protected int m_port;

        protected ITcpConnection() { }

        protected string m_error_message
        {
            get { return m_private_error_message; }
            // Setting null or empty clears the message without logging; any other value is logged.
            set
            {
                m_private_error_message = value;
                if (!string.IsNullOrEmpty(value))
                {
                    Log.Info("error message: " + m_private_error_message, Log.ECategory.DEFAULT);
                }
            }
        }

        public void update()
        {
            if (m_status == ConnectionStatus.CONNECTED)
            {
                trySend();
                tryRead();
            }

            // This check runs after the I/O, so a status changed to BROKEN during trySend or
            // tryRead shows the slow-connection view in the same call; update only ever turns the
            // view on.
            if (m_status == ConnectionStatus.BROKEN)
            {
                SlowConnection.get.setVisible(true);
            }
        }

        public abstract void connect();

        public abstract void disconnect();

        public byte[] getChunk()
        {
            // Reads first, so data that arrived since the last update can be returned now; each
            // call hands back at most one chunk, or null when none is queued.
            tryRead();
            if (m_received.Count > 0)
            {
                return m_received.Dequeue();
            }
            else
            {
                return null;
            }
        }

        public void putChunk(byte[] data)
        {
            send(data);
        }

        public string ErrorMessage
        {
            get
            {
                return m_error_message;
            }
        }
        public ConnectionStatus getStatus()
        {
            return m_status;
        }

        public void sendFirst(byte[] message)
        {
            // This is a single slot: a later call replaces the message held here, and
            // fillSendBuffer takes it ahead of m_to_send.
            m_to_send_first = message;
        }

        protected void send(byte[] message)
        {
            m_to_send.Enqueue(message);
            trySend();
        }

        protected void changeStatus(ConnectionStatus new_status)
        {
            m_status = new_status;
        }

        protected abstract void trySend();

        protected abstract void tryRead();

        protected int sendBufferLeft()
        {
            return m_send_buffer_len - m_send_buffer_offset;
        }

        protected void fillSendBuffer()
        {
            // Bytes between the offset and the length are still unsent, so nothing new is staged
            // until the offset reaches the length.
            if (sendBufferLeft() > 0)
            {
                return;
            }

            if (m_to_send.Count == 0 && m_to_send_first == null)
            {
                return;
            }

            byte[] buffer;

            if (m_to_send_first != null)
            {
                buffer = m_to_send_first;
            }
            else
            {
                // Peek leaves the message at the head of the queue; only its copy in m_send_buffer
                // is staged.
                buffer = m_to_send.Peek();
            }

            // A message longer than SEND_BUFFER_SIZE (1,048,576 bytes) makes Array.Copy throw. For
            // a 300-byte message, len becomes 300 and offset 0, so sendBufferLeft reports 300
            // until the offset reaches 300.
            Array.Copy(buffer, m_send_buffer, buffer.Length);
            m_send_buffer_len = buffer.Length;
            m_send_buffer_offset = 0;
        }
    }
}
