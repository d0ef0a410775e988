/*
 * Holds a 2D affine matrix as six components, and separately its decomposed form as rotation,
 * scale and translation; both types provide text output.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace FlashAnimation
{
	public class FLAMatrix
	{
		public float a;
		public float b;
		public float c;
		public float d;
		public float tx;
		public float ty;

        /// <summary>
        /// Returns a new instance on each call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public static FLAMatrix identity()
        {
            FLAMatrix m = new FLAMatrix();
            m.a = 1.0f;
            m.b = 0.0f;
            m.c = 0.0f;
            m.d = 1.0f;
            m.tx = 0.0f;
            m.ty = 0.0f;
            return m;
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Prints two rows, a c tx and then b d ty, so the identity prints "1 0 0" and "0 1 0".
            sb.AppendLine(a + " " + c + " " + tx);
            sb.AppendLine(b + " " + d + " " + ty);
            return sb.ToString();
        }
    }

    public class FLADecomposedMatrix
    {
        public float rotation;
        /// <summary>
        /// With unit scale, zero translation and zero rotation as defaults, an unset decomposed
        /// matrix is the identity.
        /// </summary>
        public Vector2 scale = new Vector2(1, 1);
        public Vector2 translation = new Vector2(0, 0);

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("scale: " + scale);
                sb.AppendLine("rotation: " + rotation);
                sb.AppendLine("translation: " + translation);
                return sb.ToString();
        }
    }
}
