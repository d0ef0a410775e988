/*
 * Two ways an animal removes itself. The fade component starts once fadeStartTime is set. From
 * delayBetweenShotAndFade onward it lowers the alpha of all materials except the info-bar shaders,
 * and disposes the animal after delayBetweenShotAndPickup. The second component disposes an animal
 * the first time it leaves the player's view after having been inside it.
 */
using UnityEngine;
using System.Linq;

namespace Animals
{
	public class AnimalComponentDieFade : AnimalComponent
	{
		public float? fadeStartTime = null;

		float m_delayBetweenShotAndPickup;
        float m_delayBetweenShotAndFade;

		public AnimalComponentDieFade (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_delayBetweenShotAndPickup = an_owner.settings.getFloat("delayBetweenShotAndPickup");
			m_delayBetweenShotAndFade = an_owner.settings.getFloat("delayBetweenShotAndFade");
		}

        Renderer[] m_renderers = null;
		void setOpacity(float opacity)
		{
            if (m_renderers == null)
            {
                // Inactive children are included; the array is fetched once and reused.
                m_renderers = owner.GetComponentsInChildren<Renderer>(true);
            }

            foreach (var renderer in m_renderers)
            {
                var material = renderer.material;
                if (material != null)
                {
                    if (material.shader.name != "Lets Hunt/Animal Info Stars" && material.shader.name != "Lets Hunt/Animal Info Progress")
                    {
                        var color = material.color;
                        // Min never raises alpha, so opacity values above 1 before the fade window
                        // leave colours unchanged.
                        material.color = new Color(color.r, color.g, color.b, Mathf.Min(color.a, opacity));
                    }
                }
            }
		}
		
		public override void update ()
		{
			base.update ();

			if (fadeStartTime != null)
			{
				// For example, with fade delay 1 and pickup delay 3: at 2 seconds opacity is 1
				// minus 1/2, or 0.5. At 3 seconds it reaches 0, and disposal follows just after.
				setOpacity (1f - (Time.time - fadeStartTime.Value - m_delayBetweenShotAndFade) / (m_delayBetweenShotAndPickup - m_delayBetweenShotAndFade));
				if (Time.time - fadeStartTime.Value > m_delayBetweenShotAndPickup) 
				{
					owner.dispose ();
				}
			}
		}
	}

	public class AnimalComponentDisposeOutsideView : AnimalComponent
	{
		bool m_wasInsidePlayerView = false;

		public AnimalComponentDisposeOutsideView (AnimalBehaviour an_owner) : base (an_owner)
		{
		}

		public override void update ()
		{
			base.update ();

			var currentlyInsidePlayerView = owner.inPlayerView ();
			// Until the animal has been seen once, leaving the view does nothing.
			if (!m_wasInsidePlayerView)
				m_wasInsidePlayerView = currentlyInsidePlayerView;
			else if (!currentlyInsidePlayerView)
				owner.dispose ();
		}
	}
}
