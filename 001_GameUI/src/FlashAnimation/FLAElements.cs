/*
 * Defines the XML-serializable elements placed on animation frames. Groups nest further elements;
 * bitmap, text and symbol instances carry a colour and a frame transformation; shapes carry
 * nothing. Frames hold a list of these base-typed elements, and the XmlInclude attributes on the
 * base class let XmlSerializer read and write each derived type in such a list.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

namespace FlashAnimation
{
    [XmlInclude(typeof(FLAStaticText))]
    [XmlInclude(typeof(FLABitmapInstance))]
    [XmlInclude(typeof(FLADOMShape))]
    [XmlInclude(typeof(FLASymbolInstance))]
    [XmlInclude(typeof(FLAElementGroup))]
    public class FLAElement
    {
    }

    public class FLAElementGroup : FLAElement
    {
        /// <summary>
        /// Members may themselves be groups, so a group forms a tree that FLAMovie walks
        /// recursively.
        /// </summary>
        public List<FLAElement> members = new List<FLAElement>();
    }

    public class FLAElementWithTransformation : FLAElement
    {
        public FLAColor color = new FLAColor();
        public FLAFrameTransformation ft = new FLAFrameTransformation();
    }

    public class FLABitmapInstance : FLAElementWithTransformation
    {
        public string libraryItemName;
    }

    public class FLAStaticText : FLAElementWithTransformation
    {
        public class FLATextRun
        {
            public string characters;
            public string face;
            public int size;
            public Color32 fillColor;
        }
        public float width;
        public float height;
        public bool autoExpand;
        public List<FLATextRun> runs = new List<FLATextRun>();

    }

    public class FLASymbolInstance : FLAElementWithTransformation
    {
        public enum ESymbolType {GRAPHIC, MOVIE, UNKNOWN};
        public enum ELoop {LOOP, SINGLE_FRAME};
        /// <summary>
        /// For GRAPHIC instances, FLAMovie uses this name as the href key into its symbol
        /// dictionary.
        /// </summary>
        public string libraryItemName;

        public ESymbolType symbolType;

        public int firstFrame;

        /// <summary>
        /// Stays SINGLE_FRAME when the XML gives no loop value.
        /// </summary>
        public ELoop loop = ELoop.SINGLE_FRAME;
    }

    public class FLADOMShape : FLAElement
    {
    }

    public class FLAFrame
    {
        public enum ETween {NONE, MOTION};
        public int index;
        public int duration;
        public ETween tween;
        public string keymode = string.Empty;
        public string name = string.Empty;
        public List<FLAElement> elements = new List<FLAElement>();
        public bool motionTweenSnap;

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Produces a single summary line that counts the elements without listing them.
            sb.AppendLine("FLAFrame index: " + index + " duration: " + duration + " elements: " + elements.Count);
            return sb.ToString();
        }
    }

}
