/*
 * Keeps a sibling ParticleSystem animating while game time is almost stopped, by stepping it
 * manually with unscaled frame time. OnEnable restarts the system and advances it one step, and
 * Update keeps advancing it without restarting. A missing-component error sets
 * forceDisableComponent, after which both methods return immediately.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class UnscaledTimeParticle : MonoBehaviour
{
    public bool forceDisableComponent = false;

    private ParticleSystem m_ps;

    private ParticleSystem ps
    {
        get
        {
            // The component is looked up lazily and cached once found; a null result is looked up
            // again on the next access.
            if (m_ps == null)
            {
                m_ps = GetComponent<ParticleSystem>();
            }

            return m_ps;
        }
    }

    void OnEnable()
    {
        if (forceDisableComponent)
        {
            return;
        }

        // The manual step runs only when the time scale is below 0.01; at normal speed the
        // particle system advances on its own.
        if (Time.timeScale < 0.01f)
        {
            try
            {
                ps.Simulate(Time.unscaledDeltaTime, true, true);

            }
            catch (MissingComponentException mce)
            {
                Log.Warning("UnscaledTimeParticles: missing component exception: " + mce.ToString());
                forceDisableComponent = true;

            }
        }
    }

    void Update()
    {
        if (forceDisableComponent)
        {
            return;
        }

        if (Time.timeScale < 0.01f)
        {
            try
            {
                ps.Simulate(Time.unscaledDeltaTime, true, false);
            }
            catch (MissingComponentException mce)
            {
                Log.Warning("UnscaledTimeParticles: missing component exception: " + mce.ToString());
                forceDisableComponent = true;
                
            }
        }
    }
}
