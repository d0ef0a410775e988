/*
 * Defines the message envelope and the query hierarchy. A RawMessage pairs an integer code with
 * serialized bytes, and a Query builds the message to send. RichQuery adds handling of the reply,
 * while ServerQuery sends nothing and takes a message through answer. The spoof hooks default to
 * off, returning false or null.
 */
using System.Collections.Generic;
using BasicTypes;

namespace ClientConnection
{
    public class RawMessage
    {
        public int m_code;
        public byte[] m_data;

        public RawMessage(int code, byte[] data)
        {
            m_code = code;
            m_data = data;
        }
    }

    public abstract class Query
    {
        public abstract RawMessage getMessage();

        public virtual bool spoofAnswer()
        {
            return false;
        }

        public virtual Pair<int, byte[]> getSpoofedAnswer()
        {
            return null;
        }

        public virtual bool spoofServerQueries()
        {
            return false;
        }

        public virtual List<Pair<int, byte[]>> getSpoofedServerQueries()
        {
            return null;
        }
    }

    public abstract class RichQuery : Query
    {
        public abstract void handleAnswer(RawMessage answer);
    }

    public abstract class RawQuery : Query
    {
    }

    public abstract class ServerQuery : RawQuery
    {
        public override RawMessage getMessage()
        {
            return null;
        }

        public abstract void answer(RawMessage answer);
    }

    /// <summary>
    /// Pairs a received reply with the query it belongs to.
    /// </summary>
    public class Answer
    {
        public RawMessage m_reply;
        public Query m_query;

        public Answer(RawMessage reply, Query query)
        {
            m_reply = reply;
            m_query = query;
        }

        RawMessage reply
        {
            get
            {
                return m_reply;
            }
        }

        Query query
        {
            get
            {
                return m_query;
            }
        }
    }
}
