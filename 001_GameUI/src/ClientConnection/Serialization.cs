/*
 * Converts objects to and from byte arrays with a precompiled protobuf-net model, building a new
 * model instance and an in-memory stream on every call.
 */
using System.IO;
using ProtoBuf.Meta;

namespace ClientConnection
{
    public class Serialization
    {
        public Serialization()
        {
        }

        public static byte[] Serialize<T>(T obj)
        {
            PrecompiledProtos protos_model = new PrecompiledProtos();
            using (var ms = new MemoryStream())
            {
                protos_model.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static T Deserialize<T>(byte[] data)
        {
            PrecompiledProtos protos_model = new PrecompiledProtos();
            using (var ms = new MemoryStream(data))
            {
                // Passing typeof(T) makes the model read the data as T; null means there is no
                // existing instance to merge into.
                return (T)protos_model.Deserialize(ms, null, typeof(T));
            }
        }
    }
}
