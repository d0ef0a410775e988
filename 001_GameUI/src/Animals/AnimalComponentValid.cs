/*
 * Disposes an animal that leaves the valid area after having been inside it. An animal spawned
 * outside is kept until it first enters the valid area.
 */
namespace Animals {
	public class AnimalComponentValid : AnimalComponent {
		bool m_wasInValidPlace;
		
		public bool wasInValidPlace {
			get { return m_wasInValidPlace; }
		}

		public AnimalComponentValid(AnimalBehaviour an_owner) : base(an_owner) {}
		
		public override void update() {
			base.update();
			
			bool inValidPlace = Locations.ActiveLocation.Get.IsValid(owner.Position);
			if (inValidPlace) {
				m_wasInValidPlace = true;
			}
			else if (m_wasInValidPlace) {
				Log.Info("Disposing animal because stepped in inValid place: " + owner.DebugInfo, Log.ECategory.SPAWN);
				owner.dispose();
			}
		}
	}
}
