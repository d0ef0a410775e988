/*
 * Protobuf contract for a debug command: a command string and two string parameters, all three
 * marked required.
 */
namespace ClientConnection
{
    [global::ProtoBuf.ProtoContract]
    public sealed class DebugCommand
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public string command;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public string param1;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public string param2;
    }
}
