/*
 * Tracks the animal under the player's view each update. It shows that animal's info and moves the
 * noticing flag from the previous animal to the new one. It keeps the min and max look distance
 * while the same animal stays targeted, and runs a repeating timer for it.
 */
namespace PlayerComponents
{
	public class PlayerComponentNoticing: PlayerComponent
	{
		public PlayerComponentNoticing(Player an_owner) :
			base(an_owner)
		{
		}

		private double m_noticeAnimalDelay;
		private double m_noticeAnimalRepeatDelay;

		private MinMax m_noticingDistance = new MinMax();

		public override void readSettings()
		{
			base.readSettings();

			m_noticeAnimalDelay = Model.ModelSettings.get.getFloat("noticeAnimalDelay");
			m_noticeAnimalRepeatDelay = Model.ModelSettings.get.getFloat("noticeAnimalRepeatDelay");
		}

		private double m_noticingStartTime;
		private AnimalBehaviour m_noticing;

		public override void update(Projectiles.Hit lookingAt)
		{
			base.update(lookingAt);

			Projectiles.AnimalHit hit = lookingAt as Projectiles.AnimalHit;
			AnimalBehaviour animal = hit != null ? hit.Animal : null;
			if (animal != null)
			{
				animal.AnimalInfoShow();
			}

			// Looking away counts as a change too, with animal null.
			if (m_noticing != animal)
			{
				m_noticingStartTime = owner.timeOnLocation;
				if (m_noticing != null)
				{
					m_noticing.noticing = false;
				}
				if (animal != null)
				{
					animal.noticing = true;
				}
				m_noticing = animal;
				if (m_noticing != null)
				{
					m_noticingDistance.Min = m_noticingDistance.Max = lookingAt.distance;
				}
			}
			else if (animal != null)
			{
				m_noticingDistance.Include(lookingAt.distance);
			}

			if (m_noticing != null && owner.timeOnLocation - m_noticingStartTime > m_noticeAnimalDelay)
			{
				if (m_noticing.Alive == true)
				{
				}

				// With a delay of 1 and a repeat delay of 2, the timer fires just after 1 second
				// and again after 4.
				m_noticingStartTime = owner.timeOnLocation + m_noticeAnimalRepeatDelay;
			}
		}

		public void animalDisposeNotification(AnimalBehaviour animal)
		{
			// Drops the reference so that later updates no longer touch the disposed animal.
			if (m_noticing == animal)
			{
				m_noticing = null;
			}
		}
	}
}
