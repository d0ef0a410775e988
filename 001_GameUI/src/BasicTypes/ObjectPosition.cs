/*
 * A value type holding a 3D point plus yaw and pitch angles, with value equality over all three
 * parts.
 */
using System;

namespace BasicTypes
{
    public struct ObjectPosition
    {
        public Point3f pos;
        public float yaw;
        public float pitch;

        public ObjectPosition(Point3f ppos, float yyaw, float ppitch)
        {
            pos = ppos;
            yaw = yyaw;
            pitch = ppitch;
        }

        public ObjectPosition(float x, float y, float z, float yyaw, float ppitch)
        {
            pos = new Point3f(x, y, z);
            yaw = yyaw;
            pitch = ppitch;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ObjectPosition p = (ObjectPosition)obj;
            // Defers to the == operator, which compares the floats exactly, so any rounding
            // difference makes two positions unequal.
            return p == this;
        }

        public override int GetHashCode()
        {
            // XOR of the parts' hashes; equal positions hash alike because Equals compares the
            // same parts.
            return pos.GetHashCode() ^ pitch.GetHashCode() ^ yaw.GetHashCode();
        }

        public override String ToString()
        {
            // Prints pitch before yaw, the reverse of the constructor's argument order.
            return string.Format("( {0}, {1}, {2} )", pos, pitch, yaw);
        }
        
        public static bool operator == (ObjectPosition left, ObjectPosition right)
        {
                return ( left.pos == right.pos && left.pitch == right.pitch && left.yaw == right.yaw );
        }

        public static bool operator != (ObjectPosition left, ObjectPosition right)
        {
                return ( left.pos != right.pos || left.pitch != right.pitch || left.yaw != right.yaw );
        }
    }
}
