using System;
using System.Collections.Generic;
using SimpleGraphics;
using UnityEngine;
using BasicTypes;

namespace SimpleGraphics
{   
    /// <summary>
    /// Thin owner of one scene object named after its id; every drawing call is forwarded to the
    /// component added in the constructor.
    /// </summary>
    public class Billboard
    {
        
        public int m_id;
        public GameObject m_go; // The actual Game Object component
        public BillboardGameObject m_billboard_component; // The billboard component, to be added at runtime
        
        // Constructor
        public Billboard(int id)
        {
            m_id = id;
            
            // Create a new game object with a name == it's id
            m_go = new GameObject(m_id.ToString());
            
            // Add the Unity Billboard component to it
            m_billboard_component = m_go.AddComponent<BillboardGameObject>();
        }
        
        /// <summary>
        /// Safe to call twice: the null check makes later calls do nothing. After this, every other
        /// method dereferences a null field and throws.
        /// </summary>
        public void dispose()
        {
            if (null != m_go)
            {
                // Destroy the Game Object, and all of its children. This should also destroy the added components.
                GameObject.Destroy(m_go);
                
                // Set the components for garbage collection
                m_go = null;
                // Clearing both references keeps this wrapper from pointing at a destroyed object
                // or component.
                m_billboard_component = null;
            }
        }
        
        // Set the position of the Billboard
        public void setPosition(Vector3 position)
        {
            // Change the position of the game object
            m_go.transform.position = position;
        }
        
        // Add a rectangle masked (alpha 0), from a sprite
        public void addRectangleMask(IconData texture, Rect rectangle, float depth)
        {
            // Depth is passed through unchanged; the component decides how it orders rectangles.
            m_billboard_component.addRectangleMask(texture, rectangle, depth);
        }
        
        // Add many masked rectangles from a sprite, which can flip
        public void addManyRectangleMasks(IconData texture, List<Rect> pos_rectangles, List<Rect> uv_rectangles, float depth)
        {
            // Position and UV lists are passed as given; a flipped UV rectangle such as
            // IconData.RECT_FLIP_HORIZONTAL is how a rectangle is mirrored.
            m_billboard_component.addManyRectangleMasks(texture, pos_rectangles, uv_rectangles, depth);
        }
        
        // Add many background rectangles from a sprite, which can flip
        public void addManyRectangleBackground(IconData texture, List<Rect> pos_rectangles, List<Rect> uv_rectangles, float depth)
        {
            m_billboard_component.addManyRectangleBackground(texture, pos_rectangles, uv_rectangles, depth);
        }
        
        // Add a background rectangle from a sprite
        public void addRectangleBackground(IconData texture, Rect rectangle, float depth)
        {
            m_billboard_component.addRectangleBackground(texture, rectangle, depth);
        }
        
        // Add a transparent rectangle from a sprite
        public void addRectangleTransparent(IconData texture, Rect rectangle, float depth)
        {
            m_billboard_component.addRectangleTransparent(texture, rectangle, depth);
        }
        
        // Add an animated transparent rectangle from a sprite
        public void addRectangleAnimatedTransparent(IconData texture, Rect rectangle, float depth, int num_frames, float frame_width, float frame_speed)
        {
            m_billboard_component.addRectangleAnimatedTransparent(texture, rectangle, depth, num_frames, frame_width, frame_speed);
        }
        
        // Clears the list of rectangles to be rendered
        public void clearRectangles()
        {
            // Only the component's rectangles are cleared; the scene object and its position stay.
            m_billboard_component.clearRectangles();
        }
    }
}
