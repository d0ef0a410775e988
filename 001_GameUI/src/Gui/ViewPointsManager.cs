/*
 * Shows points popups one at a time from a first-in, first-out queue, through a lazily created
 * shared instance. Events are accepted only while enabled. Each enqueue tries to start the next
 * popup, and the current popup's shown and hidden signals let the next one start. Disabling drops
 * pending events and disposes the current popup.
 */
namespace Gui {
	using System.Collections.Generic;
	using ClientConnection.EnumTypes;
	using Model;

	public class ViewPointsManager {
		// =================================================================================================================

		public ViewPointsManager() {
		}

		// =================================================================================================================
		// PUBLIC

		static ViewPointsManager m_vpm;
		public static ViewPointsManager Get {
			get {
				if(m_vpm == null) {
					m_vpm=new ViewPointsManager();
				}
				return m_vpm;
			}
		}

		/// <summary>
		/// False by default, so events are ignored until enabled is set to true.
		/// </summary>
		bool m_enabled;
		public bool enabled {
			set {
				m_enabled=value;
				if(!m_enabled) {
					m_queue.Clear();
					disposeCurrent();
				}
			}
		}

		public GameMode gameMode;

		public void enqueueEvent(GameEvent_NotInvasiveNotification.Hunt huntEvent) {
			if(m_enabled) {
				m_queue.Enqueue(new ViewPoints.Details(huntEvent));
				processQueue();
			}
		}

		public void enqueueEvent(ShootingTarget shootingTarget, float distance) {
			if(m_enabled){
				m_queue.Enqueue(new ViewPoints.Details(shootingTarget,distance));
				processQueue();
			}
		}

		/// <summary>
		/// Starts a popup only when none is current, so events that arrive meanwhile wait in order.
		/// </summary>
		void processQueue() {
			if(m_enabled && m_current == null && m_queue.Count > 0) {
				m_current=new ViewPoints(m_queue.Dequeue(),gameMode);
			}
		}

		// =================================================================================================================
		// PRIVATE

		Queue<ViewPoints.Details> m_queue=new Queue<ViewPoints.Details>();

		ViewPoints m_current;

		// =================================================================================================================
		// PUBLIC METHODS

		public void pointsShown() {
			// Once the current popup is shown, a waiting event replaces it at once instead of
			// letting it hide. With an empty queue, it stays up until its hide animation finishes.
			if(m_queue.Count > 0) {
				disposeCurrent();
				processQueue();
			}
		}

		public void pointsHidden() {
			disposeCurrent();
			processQueue();
		}

		void disposeCurrent() {
			if(m_current != null) {
				m_current.dispose();
				m_current=null;
			}
		}
	};
}
