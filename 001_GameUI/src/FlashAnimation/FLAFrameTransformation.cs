/*
 * Holds an element's decomposed matrix plus its transformation point and center, both of which
 * start at the origin.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace FlashAnimation
{
    public class FLAFrameTransformation
    {
        public FLADecomposedMatrix matrix = new FLADecomposedMatrix();
        public Vector2 transformationPoint = new Vector2(0, 0);
        public Vector2 center = new Vector2(0, 0);

        /// <summary>
        /// The text shows the matrix and the transformation point but leaves out center.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("transformation: " + matrix);
            sb.AppendLine("transformPoint: " + transformationPoint);
            return sb.ToString();
        }
    }

}
