/*
 * Keeps named counters of live allocations and forwards CPU sample markers to optional callbacks.
 * MemHandle adds one to its name's count when constructed and subtracts one in its finalizer, so
 * the counts drop only after garbage collection runs the finalizers. CpuProfiler tracks nesting
 * depth in level, which lets goToLevel close any open samples down to a given depth.
 */
using System.Collections.Generic;

namespace MemoryProfiler
{
    public class MemHandle
    {
        private string m_name;
        public MemHandle(string name)
        {
            m_name = name;
            MemProfiler.allocate(m_name);
        }

        /// <summary>
        /// The finalizer runs on the garbage collector's schedule, which is why change takes a
        /// lock.
        /// </summary>
        ~MemHandle()
        {
            MemProfiler.free(m_name);
        }
    }

    public class MemProfiler
    {
        static private SortedDictionary<string, int> m_elements = new SortedDictionary<string, int>();

        private static void change(string what, int count)
        {
            lock (m_elements)
            {
                // A name seen for the first time starts at 0, so freeing an unknown name yields
                // -1.
                if (!m_elements.ContainsKey(what))
                {
                    m_elements.Add(what, 0);
                }
                m_elements[what] += count;
            }
        }

        public static void allocate(string what, int count = 1)
        {
            change(what, count);
        }

        public static void free(string what)
        {   
            change(what, -1);
        }

        public static SortedDictionary<string, int> get_elements()
        {
            // Returns the live dictionary itself, not a copy.
            return m_elements;
        }

        public static string serialize()
        {
            string ret_val = string.Empty;
            foreach (KeyValuePair<string, int> pair in m_elements)
            {
                // One line per name in sorted order; for example, {"Icon": 2} gives "Icon 2\n".
                ret_val += (pair.Key + " " + pair.Value + "\n");
            }
            return ret_val;
        }
    }

    public class CpuProfiler
    {
        public delegate void BeginSectionCallback(string st);
        public delegate void EndSectionCallback();

        public static BeginSectionCallback BeginSampleCallback = null;
	    public static EndSectionCallback EndSampleCallback = null;

        public static Stack<string> m_stack = new Stack<string>();
        public static int level = 0;
        
        /// <summary>
        /// Begin and End only forward to the callbacks; they leave level unchanged.
        /// </summary>
        public static void Begin(string st)
        {
            if (BeginSampleCallback != null) {
                BeginSampleCallback(st);
            }
        }

        public static void End()
        {
            if (EndSampleCallback != null) {
                EndSampleCallback();
            }
        }

        
        public static int goToLevel(int lvl)
        {
            // Returns how many samples were closed. For example, at level 3, goToLevel(1) calls
            // EndSample twice and returns 2; a target above the current level throws.
            int diff = level - lvl;
            if (level < lvl) {
                throw new System.Exception("Not enough ...");
            }

            while (level > lvl) {
                EndSample();
                
            }

            return diff;
        }

        public static void BeginSample(string st, bool thread = false)
        {
            // A thread sample is ignored completely: level does not change and no callback runs.
            if (thread) {
                return;
            }

            ++level;
            
            if (BeginSampleCallback != null) {
                BeginSampleCallback(st);
            }
        }

        public static void EndSample(bool thread = false)
        {
            if (thread) {
                return;
            }

            // Ending a sample at depth 0 throws, so level cannot go negative.
            if (0 == level) {
                throw new System.Exception("LEVEL 0");
            }

            --level;

            
            if (EndSampleCallback != null) {
                EndSampleCallback();
            }
        }

        public static void BeginSampleT1(string st)
        {
        }

        public static void EndSampleT1()
        {
        }
    }
}
