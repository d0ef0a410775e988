/*
 * Describes the timeline tree of an animation: a timeline has layers, a layer has frames, and a
 * symbol is a timeline referenced by its href. Each class has a multi-line ToString that nests its
 * children's text.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;

namespace FlashAnimation
{
    public class FLALayer
    {
        public List<FLAFrame> frames = new List<FLAFrame>();
        public int index;
        public string name;
        /// <summary>
        /// Stays opaque white when the XML gives no colour.
        /// </summary>
        public Color32 color = new Color32(255, 255, 255, 255);
        public bool locked;
        public bool visible;

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("FLALayer: " + name + " index: " + index + " numFrames = " + frames.Count);
            for (int i = 0; i < frames.Count; i++)
            {
                // Each frame's line is prefixed with its list position, as in "[0]: FLAFrame
                // index: 1 ...", and that position can differ from the frame's own index field.
                sb.AppendLine("[" + i + "]: " + frames[i].ToString());
            }
            return sb.ToString();
        }
    }

    public class FLASymbol
    {
        public string href = string.Empty;
        public int itemIcon;
        public FLATimeline timeline;

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("FLASymbol: " + href);
            // Assumes timeline is set; a symbol without one throws here.
            sb.AppendLine(timeline.ToString());
            return sb.ToString();
        }
    }

    public class FLATimeline
    {
        public string name;
        public int currentFrame;
        public int totalFrames;
        public List<FLALayer> layers = new List<FLALayer>();

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("FLATimeline: " + name + " frame: " + currentFrame + " numlayers: " + layers.Count);
            int cnt = 0;
            foreach (FLALayer ly in layers)
            {
                // Layers are numbered by a running counter in list order, the same way frames are
                // numbered above.
                sb.AppendLine("[" + cnt + "]=" + ly.ToString());
                cnt++;
            }
            return sb.ToString();
        }
    }
}
