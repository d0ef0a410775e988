/*
 * Protobuf-net container of settings grouped by value type. It has one optional repeated field for
 * each nested setting class, and each setting pairs a required string id with a required typed
 * value. To look up a setting, a reader scans the array for the matching type and compares ids.
 * Nothing in this type prevents the same id from appearing twice or in more than one array.
 */
using ProtoBuf;

namespace ClientConnection
{
    [ProtoContract]
    public sealed class Settings
    {
        [ProtoContract]
        public sealed class FloatSetting
        {
            [ProtoMember(1, IsRequired = true)]
            public string id;

            [ProtoMember(2, IsRequired = true)]
            public float value;
        }

        [ProtoContract]
        public sealed class IntSetting
        {
            [ProtoMember(1, IsRequired = true)]
            public string id;

            [ProtoMember(2, IsRequired = true)]
            public int value;
        }

        [ProtoContract]
        public sealed class BoolSetting
        {
            [ProtoMember(1, IsRequired = true)]
            public string id;

            [ProtoMember(2, IsRequired = true)]
            public bool value;
        }

        [ProtoContract]
        public sealed class StringSetting
        {
            [ProtoMember(1, IsRequired = true)]
            public string id;

            [ProtoMember(2, IsRequired = true)]
            public string value;
        }

        [ProtoContract]
        public sealed class MinMaxSetting
        {
            [ProtoMember(1, IsRequired = true)]
            public string id;

            /// <summary>
            /// The value is a MinMax, so both bounds are always written, even when they are 0.
            /// </summary>
            [ProtoMember(2, IsRequired = true)]
            public ClientConnection.MinMax value;
        }

        /// <summary>
        /// Each array comes back null, not empty, when the sender includes no settings of that
        /// type, so readers must check for null before scanning.
        /// </summary>
        [ProtoMember(1, IsRequired = false)]
        public ClientConnection.Settings.FloatSetting[] floatSettings;

        [ProtoMember(2, IsRequired = false)]
        public ClientConnection.Settings.IntSetting[] intSettings;

        [ProtoMember(3, IsRequired = false)]
        public ClientConnection.Settings.BoolSetting[] boolSettings;

        [ProtoMember(4, IsRequired = false)]
        public ClientConnection.Settings.StringSetting[] stringSettings;

        [ProtoMember(5, IsRequired = false)]
        public ClientConnection.Settings.MinMaxSetting[] minMaxSettings;
    }
}
