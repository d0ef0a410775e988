/*
 * Averages per-frame rates: each update after the first adds one over the real time since the
 * previous call, and averageFps divides that sum by the frame count, or gives -1 before any frame
 * is counted.
 */
using UnityEngine;

public class FpsAccumulator {
    double m_fpsAccumulator;
    int m_fpsFrames;
    float m_fpsLastRealTime;
    bool m_ignoreNextUpdate = true;

    public float averageFps {
        get {
            return m_fpsFrames == 0 ? -1 : ((float)m_fpsAccumulator / m_fpsFrames);
        }
    }

    public void update() {
        if (m_ignoreNextUpdate == false) {
            // fps calculation
            float fpsms = Time.realtimeSinceStartup - m_fpsLastRealTime;
            double fps = 1f / fpsms;
            m_fpsAccumulator += fps;
            m_fpsFrames++;
        }
        // Only the one interval after an ignoreNextUpdate call is skipped; later calls are
        // measured again.
        m_ignoreNextUpdate = false;
        m_fpsLastRealTime = Time.realtimeSinceStartup;
    }

    public void ignoreNextUpdate() {
        m_ignoreNextUpdate = true;
    }
}
