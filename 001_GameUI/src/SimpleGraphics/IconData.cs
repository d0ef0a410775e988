/*
 * Describes an icon as a texture plus a UV rectangle and builds a Sprite from it on first use. Two
 * icons count as equal when they share the same texture and UV rectangle.
 */
using System;
using UnityEngine;

namespace SimpleGraphics
{
    /*
     * Just a class to define an Icon. Icon has a vector4 variable for definition too, but its more verbose.
     * */
    public class IconData : IComparable
    {
        public string m_name;
        public Texture2D m_texture;
        public Rect m_uv;

        public IconData()
        {
        }
        
        // This has to be created on demand, because otherwise Unity complains
        private Sprite m_sprite;
        
        public Sprite sprite
        {
            get
            {
                // The sprite covers the whole texture with its pivot at the centre. It is cached
                // after the first call and stays null while no texture is set.
                if (m_sprite == null && m_texture != null)
                {
                    m_sprite = Sprite.Create(m_texture, new Rect(0,0,m_texture.width,m_texture.height),new Vector2(0.5f,0.5f));
                }
                return m_sprite;
            }
        }
        
        public static Rect RECT_STANDARD
        {
            get
            {
                return new Rect(0f,0f,1f,1f);
            }
        }
        public static Rect RECT_FLIP_HORIZONTAL
        {
            get
            {
                // A width of -1 starting at u = 1 runs the U coordinate from 1 down to 0, which
                // mirrors the image left to right.
                return new Rect(1f,0f,-1f,1f);
            }
        }
        
        public override bool Equals(object obj)
        {
            return this == obj as IconData;
        }
        
        public override int GetHashCode()
        {
            return (m_texture != null ? m_texture.GetHashCode() : 0) ^ m_uv.GetHashCode();
        }
        
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            
            IconData d = obj as IconData;
            if (null != d)
            {
                // Returns only 0 or 1, so it tells equal from unequal but gives no ordering.
                if (m_texture == d.m_texture && m_uv == d.m_uv)
                    return 0;
                else
                    return 1;
            }
            else
                throw new ArgumentException("Object is not an IconData");
        }
        // Overload
        public static bool operator ==(IconData a, IconData b)
        {
            if (object.ReferenceEquals(a, b))
                return true;
            // Casting to object keeps these null checks from calling this operator again.
            if (((object)a == null) || ((object)b == null))
                return false;
            return a.m_texture == b.m_texture && a.m_uv == b.m_uv;
        }
        
        // Overload !=
        public static bool operator !=(IconData a, IconData b)
        {
            return(!(a == b));
        }
    }
}
