/*
 * XML-serialized colour data holding only an alpha multiplier, which defaults to 1.0 and so leaves
 * alpha unchanged.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace FlashAnimation
{
    public class FLAColor
    {
        public float alphaMultiplier = 1.0f;
    }
}
