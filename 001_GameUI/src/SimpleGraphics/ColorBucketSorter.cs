using System.Collections.Generic;
using BasicTypes;
using UnityEngine;

/*
 * This is a little like sorting bins
 * We use this functionality uniquely, to sort our colors from a list, so that a list goes IN and a list goes OUT
 * 
 * */
namespace SimpleGraphics
{
    /*
     * This class is for sorting points into a bucket sort, so we can keep track of an int index and a link to the next one
     * */
    public class ColorBucketSorter
    {
        
        /// <summary>
        /// One slot per bucket: index is the colour's position in m_colors (-1 when the slot is
        /// empty), and next is the slot holding the following colour in the same chain (-1 at the
        /// end).
        /// </summary>
        private struct IndexNext {
            public int index;
            public int next;
        }
        
        // Epsilon for comparing floats
        const float epsilon = 0.0001f;
        
        // Pre-defined color list
        public List<Color> m_colors;
        
        // The index for each point, and the next item in its bucket
        private List<IndexNext> m_colors_remap_indices = new List<IndexNext>();

        public ColorBucketSorter()
        {
        }
        
        // Reset the Bucket points, with some IEnumerable<>
        public void reset(int num_points, List<Color> colors)
        {
            m_colors_remap_indices.Clear();
            // Reset all num_bins
            for (int i = 0; i < num_points; i++)
            {
                m_colors_remap_indices.Add(new IndexNext(){index = -1, next = -1});
            }
            m_colors = colors;
        }
        
        // For comparing floats roughly
        private static int compareFloat(float a, float b)
        {
            // Values closer than epsilon count as equal. This equality is not transitive: 0,
            // 0.00008 and 0.00016 pair up equal but the ends differ.
            if (a - b < -epsilon) return -1;
            if (a - b > epsilon) return 1;
            return 0;
        }
        
        // Compare two colors
        private static int compareColor(Color a, Color b)
        {
            // Compares red, then green, then blue, then alpha; the first channel that differs
            // decides the result.
            int r = ColorBucketSorter.compareFloat(a.r, b.r);
            if (r == 0)
            {
                r = ColorBucketSorter.compareFloat(a.g, b.g);
                if (r == 0)
                {
                    r = ColorBucketSorter.compareFloat(a.b, b.b);
                    if (r == 0)
                    {
                        return ColorBucketSorter.compareFloat(a.a, b.a);
                    }
                    else
                    {
                        return r;
                    }
                }
                else
                {
                    return r;
                }
            }
            else
            {
                return r;
            }
        }
        
        // Adds a new Color (a context of a bucket given by the original, non-soreted point index - so we have the correct hash value), and returns it's new index
        public int add(int point, Color col)
        {
            int bucket_index = -1;
            // Linked list next point
            int current = point;
            // A slot with index -1 only occurs as an unused bucket head; once a chain is walked,
            // every link slot is filled.
            while (m_colors_remap_indices[current].index != -1)
            {
                // Get the current index
                int index = m_colors_remap_indices[current].index;

                // Test triangles at this level, vertex against index vertex in bucket
                if (compareColor(m_colors[index], col) == 0)
                {
                    // We have already added a similar color - return it
                    return m_colors_remap_indices[current].index;
                }
                // We've reached the end of the chain (next == -1), add a link
                if (m_colors_remap_indices[current].next == -1)
                {
                    // Add a new link at the end of the chain
                    m_colors_remap_indices[current] = new IndexNext(){index = index, next = m_colors_remap_indices.Count};
                    bucket_index = m_colors.Count;

                    m_colors.Add(col);
                    m_colors_remap_indices.Add(new IndexNext(){index = bucket_index, next = -1});

                    return bucket_index;
                }
                current = m_colors_remap_indices[current].next;
            }
            // Reached only when the head slot was empty, so the colour fills the head in place
            // instead of adding a slot.
            bucket_index = m_colors.Count;
            m_colors.Add(col);
            m_colors_remap_indices[current] = new IndexNext(){index = bucket_index, next = -1};
            
            return bucket_index;
        }
    }
}
