/*
 * Shows a floating hit-info popup above an animal after it is shot. shot stores the target first.
 * Then huntNotification (kill) or shotButStillAliveNotification (wound) builds the popup from a
 * shared prefab, places it above the centre of the animal's render bounds and scales it with shot
 * distance. update removes the popup once hitInfoDuration has passed on the owner's LifeTime
 * clock. The popup's Animator speed is set so its animation fits that same duration.
 */
using UnityEngine;
using Model;
using ClientConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Gui;
using Animals;
using Common = Model.Common;
using Vector3 = UnityEngine.Vector3;

namespace Animals
{
	public class AnimalComponentHitInfo : AnimalComponent
	{
		/// <summary>
		/// Static, so the prefab is loaded once and shared by all animals.
		/// </summary>
		static GameObject m_hitInfoGuiTemplate;
		GameObject m_hitInfoGuiInstance;
		double m_lastShotTime;
		float m_hitInfoHeightAboveAnimal;
		float m_hitInfoDuration;
		ClientConnection.EnumTypes.ShootingTarget m_lastShotTarget;
		
		public AnimalComponentHitInfo (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_hitInfoHeightAboveAnimal = ModelSettings.get.getFloat("hitInfoHeightAboveAnimal");
			m_hitInfoDuration = ModelSettings.get.getFloat("hitInfoDuration");
			
			if (m_hitInfoGuiTemplate == null) {
				m_hitInfoGuiTemplate = Utils.ResourcesLoad<GameObject>("GUI/HitInfo/prefab_with_canvas");
			}		
		}
		
		public override void update ()
		{
			base.update ();
			
			if (m_hitInfoGuiInstance != null)
				if (owner.LifeTime - m_lastShotTime > m_hitInfoDuration)
					Utils.destroySmart(ref m_hitInfoGuiInstance);
		}

		// Temporary implementation, accesses model
		public void huntNotification(GameEvent_NotInvasiveNotification.Hunt ev)
		{
			// A personal record is flagged only when the hunted animal's description holds at
			// least one record entry.
			show(m_lastShotTarget, true, ev.strPoints, ev.huntedAnimal.description.personalRecords != null && ev.huntedAnimal.description.personalRecords.Length > 0, ev.distance);
		}

		// Temporary implementation, accesses model
		public void shotButStillAliveNotification(GameEvent_NotInvasiveNotification.ShotButStillAlive ev)
		{
			show(m_lastShotTarget, false, null, false, ev.distance);
		}

		private void show(EnumTypes.ShootingTarget target, bool killed, string killedPoints, bool personalRecord, float distance)
		{
			// Only one popup per animal: one still showing is destroyed before the new one is
			// made.
			if (m_hitInfoGuiInstance != null)
				Utils.destroySmart(ref m_hitInfoGuiInstance);

			m_hitInfoGuiInstance = GameObject.Instantiate(m_hitInfoGuiTemplate);
			
			Animator anim = m_hitInfoGuiInstance.GetComponent<Animator>();
			// A speed of 1 divided by the duration stretches time. For example, duration 2 gives
			// speed 0.5, so a one-second clip lasts 2 seconds.
			anim.speed = 1f / m_hitInfoDuration;

			// Parenting with worldPositionStays false keeps the prefab's own local offset, which
			// is read on the next line.
			m_hitInfoGuiInstance.transform.SetParent(owner.transform, false);
			float singleTimeOffset = m_hitInfoGuiInstance.transform.localPosition.y; // hitinfo might already be offset for other particles

			Vector3 middleAbove;
			Bounds? bounds = owner.gameObject.renderersBounds ();
			if (bounds != null)
			{
				// Horizontal centre and top of the combined renderer bounds.
				middleAbove = new Vector3 ((bounds.Value.min.x + bounds.Value.max.x) / 2, bounds.Value.max.y, (bounds.Value.min.z + bounds.Value.max.z) / 2);
			}
			else
			{

				Log.Warning("Animal has no bounds, empty renderer?");
				// Falls back to the animal's pivot when there are no renderer bounds.
				middleAbove = owner.transform.position;
			}

			middleAbove.y += m_hitInfoHeightAboveAnimal + singleTimeOffset;
			m_hitInfoGuiInstance.transform.position = middleAbove;

			float hitInfoScaleRange = ModelSettings.get.getFloat("hitInfoScaleRange", 20f);
			// The scale grows with distance beyond the scale range and never drops below 1. For
			// example, range 20 and distance 50 give 2.5, while distance 10 gives 1.
			float hitInfoScale = Mathf.Max(1f, distance / hitInfoScaleRange);

			Vector3 currentScale = m_hitInfoGuiInstance.transform.localScale;
			m_hitInfoGuiInstance.transform.localScale = new Vector3(currentScale.x * hitInfoScale, currentScale.y * hitInfoScale, currentScale.z * hitInfoScale);

			ViewConnectorHitInfo hitInfoText = m_hitInfoGuiInstance.GetComponent<ViewConnectorHitInfo>();
			if (hitInfoText.bodyPartText != null) {
				// The body-part text is always hidden.
				hitInfoText.bodyPartText.gameObject.SetActive(false);
			}
			
			if (hitInfoText.pointsText != null) {
				hitInfoText.pointsText.gameObject.SetActive(killed);
				// Points appear only for a kill; for a wound killedPoints is null.
				hitInfoText.pointsText.text = killedPoints;
			}

			if (hitInfoText.recordText != null) {
				hitInfoText.recordText.gameObject.SetActive(personalRecord);
				if (personalRecord)
					hitInfoText.recordText.text = Common.GetText("notification.hunt.personal.record");
			}

			// Starts the display timer that update compares with hitInfoDuration.
			m_lastShotTime = owner.LifeTime;
		}
		
		public void shot(EnumTypes.ShootingTarget target)
		{
			// Kept for the next notification, which passes it to show.
			m_lastShotTarget = target;
		}
	}
}
