/*
 * Removes an animal that steps into a sink area after having been outside one. An animal that
 * starts in a sink is left alone until it leaves and comes back.
 */
namespace Animals {
	public class AnimalComponentSink : AnimalComponent {
		bool m_wasInSinkPlace;
		
		public bool wasInSinkPlace {
			get { return m_wasInSinkPlace; }
		}

		public AnimalComponentSink(AnimalBehaviour an_owner) : base(an_owner) {}
		
		public override void update() {
			base.update();
			
			bool inSinkPlace = Locations.ActiveLocation.Get.IsSink(owner.Position);
			if (!inSinkPlace) {
				m_wasInSinkPlace = true;
			}
			else if (m_wasInSinkPlace) {
				Log.Info("Disposing animal because stepped in inSink place: " + owner.DebugInfo, Log.ECategory.SPAWN);
				owner.dispose();
			}
		}
	}
}
