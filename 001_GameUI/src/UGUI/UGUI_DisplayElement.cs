/*
 * Display elements are drawable decorations kept apart from components and painted into a window
 * rectangle. The base class holds visibility, rectangle, state and press-shift fields; its paint
 * only logs and its cloneMe returns null. UGUI_DisplayElement1x5Bitmap cuts a texture into up to
 * five horizontal bands: fixed top, stretching upper middle, fixed centre, stretching lower middle
 * and fixed bottom. Each band spans the full window width and is drawn by an anchored bitmap
 * element. Changing the texture or any slice size marks the bands dirty, and paint rebuilds them
 * lazily before drawing them in order.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UGUI
{
    //for decoupling decorations from components
    public class UGUI_DisplayElement
    {
        public bool m_visible = true;
        public Rect m_rectangle = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
        public string m_state = null;

        public int m_shift_down_h = 0, m_shift_down_v = 0;

        /// <summary>
        /// The down flag is passed on to the drawing code unchanged; the base version only logs.
        /// </summary>
        public virtual void paint(Rect window_rectangle, bool down = false)
        {
            Log.Info("base method!", Log.ECategory.DEFAULT);
        }

        /// <summary>
        /// The base version returns null, so callers get a usable copy only from subclasses that
        /// override it.
        /// </summary>
        public virtual UGUI_DisplayElement cloneMe()
        {
            return null;
        }
    }

    public class UGUI_DisplayElement1x5Bitmap : UGUI_DisplayElement
    {
        /// <summary>
        /// The getter wraps the texture with a default-constructed uv rectangle, and the setter
        /// takes only the texture and ignores the incoming uv.
        /// </summary>
        public SimpleGraphics.IconData icon_data
        {
            get { return new SimpleGraphics.IconData { m_texture = texture, m_uv = new Rect { } }; }
            set { texture = value.m_texture; }
        }
        /// <summary>
        /// The slice-size setters mark the bands dirty only when the value actually changes, so
        /// assigning the same number does not trigger a rebuild.
        /// </summary>
        public float const_width
        {
            get { return m_const_width; }
            set
            {
                if (m_const_width != value)
                {
                    m_const_width = value;
                    m_dirty_size = true;
                }
            }
        }
        public float const_top
        {
            get { return m_const_top; }
            set {
                if (m_const_top != value)
                {
                    m_const_top = value;
                    m_dirty_size = true;
                }
            }
        }
        public float const_bottom
        {
            get { return m_const_bottom; }
            set
            {
                if (m_const_bottom != value)
                {
                    m_const_bottom = value;
                    m_dirty_size = true;
                }
            }
        }
        public float const_vmiddle
        {
            get { return m_const_vmiddle; }
            set
            {
                if (m_const_vmiddle != value)
                {
                    m_const_vmiddle = value;
                    m_dirty_size = true;
                }
            }
        }
        /// <summary>
        /// Unlike the size setters, assigning the texture always marks the bands dirty, even when
        /// it is the same texture.
        /// </summary>
        public Texture2D texture
        {
            get { return m_texture; }
            set
            {
                m_texture = value;
                m_dirty_size = true;
            }
        }

        /// <summary>
        /// With no texture nothing is drawn. The bands are rebuilt at most once per change, on the
        /// first paint afterwards.
        /// </summary>
        public override void paint(Rect window_rectangle, bool down = false)
        {
            if(texture != null)
            {
                if (m_dirty_size)
                {
                    m_dirty_size = false;
                    rebuildElements();
                }

                for (int i = 0; i < elements.Count; i++)
                {
                    elements[i].paint(window_rectangle, down);
                }
            }
        }

        /// <summary>
        /// Worked example for a 100 texel texture with top 10, vmiddle 20 and bottom 10: mid_height
        /// is 60. Top texels 0 to 10 are anchored top 0 to 10. Upper stretch texels 10 to 40 run
        /// from top + 10 to center - 10. Centre texels 40 to 60 run from center - 10 to center +
        /// 10. Lower stretch texels 60 to 90 run from center + 10 to bottom - 10. Bottom texels 90
        /// to 100 fill the last 10 pixels.
        /// </summary>
        private void rebuildElements()
        {
            float height = texture.height;
            // This is the combined height of both stretching bands, split evenly between them; if
            // it is zero or negative, both stretch bands are skipped.
            float mid_height = height - (const_top + const_vmiddle + const_bottom);

            elements.Clear();
            UGUI_DisplayElementAnchoredBitmap de;
            // The fixed top band exists only when const_top is positive.
            if(const_top>0.0f){
                de = new UGUI_DisplayElementAnchoredBitmap {
                    texture = texture,
                    texels = new Rect(0.0f, 0.0f, const_width, const_top),
                    leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft,0.0f),
                    rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0.0f),
                    topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, 0.0f),
                    bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top)
                };
                elements.Add(de);
            }

            if(mid_height>0.0f){
                de = new UGUI_DisplayElementAnchoredBitmap
                {
                    texture = texture,
                    texels = new Rect(0.0f, const_top, const_width, mid_height*0.5f),
                    leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0.0f),
                    rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0.0f),
                    topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eTop, const_top),
                    bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_vmiddle*0.5f)
                };
                elements.Add(de);
            }
            
            // The centre band is always added, even when const_vmiddle is zero, in which case it
            // has zero height.
            de = new UGUI_DisplayElementAnchoredBitmap
            {
                texture = texture,
                texels = new Rect(0.0f, const_top + mid_height * 0.5f, const_width, const_vmiddle),
                leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0.0f),
                rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0.0f),
                topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, -const_vmiddle*0.5f),
                bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_vmiddle * 0.5f)
            };
            elements.Add(de);

            if(mid_height>0.0f){
                de = new UGUI_DisplayElementAnchoredBitmap
                {
                    texture = texture,
                    texels = new Rect(0.0f, height-(const_bottom+mid_height*0.5f), const_width, mid_height * 0.5f),
                    leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0.0f),
                    rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0.0f),
                    topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eCenter, const_vmiddle*0.5f),
                    bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom)
                };
                elements.Add(de);
            }

            if (const_bottom > 0.0f)
            {
                de = new UGUI_DisplayElementAnchoredBitmap
                {
                    texture = texture,
                    texels = new Rect(0.0f, height-const_bottom, const_width, const_bottom),
                    leftEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eLeft, 0.0f),
                    rightEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eRight, 0.0f),
                    topEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, -const_bottom),
                    bottomEdge = new UGUI_DisplayElementAnchoredBitmap.Edge(UGUI_Component.EPositioning.eBottom, 0.0f)
                };
                elements.Add(de);
            }
        }

        /// <summary>
        /// Copies the state, texture and slice sizes, but not visibility, rectangle or shift
        /// values; the new instance starts dirty and builds its own bands on its first paint.
        /// </summary>
        public override UGUI_DisplayElement cloneMe()
        {
            UGUI_DisplayElement1x5Bitmap clone = new UGUI_DisplayElement1x5Bitmap { m_state = this.m_state, texture = this.texture, const_width = this.const_width, const_top = this.const_top, const_bottom = this.const_bottom, const_vmiddle = this.const_vmiddle };
            return clone;
        }

        float m_const_width = 0.0f;
        float m_const_top = 0.0f;
        float m_const_bottom = 0.0f;
        float m_const_vmiddle = 0.0f;
        Texture2D m_texture;
        /// <summary>
        /// Starts true so the first paint builds the bands.
        /// </summary>
        bool m_dirty_size = true;
        List<UGUI_DisplayElementAnchoredBitmap> elements = new List<UGUI_DisplayElementAnchoredBitmap>();
    }
}
