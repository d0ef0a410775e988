/*
 * Fills and runs the points popup for one shot. Details holds either a whole hunt event or just a
 * hit area and distance, and fill picks the layout from which of these is set. The view reports to
 * ViewPointsManager twice: when the connector signals that the points are shown, and when the
 * hidePoints animation finishes.
 */
namespace Gui {
	using UnityEngine;
	using UnityEngine.UI;
	using static GuiUtils;
	using System;
	using Model;
	using ClientConnection.EnumTypes;

	public class ViewPoints:ViewBase<ViewConnectorPoints> {

		/// <summary>
		/// Built by one of two constructors. A set huntEvent means a final score; otherwise
		/// shootingTarget and distance describe a plain hit.
		/// </summary>
		public class Details {
			public GameEvent_NotInvasiveNotification.Hunt huntEvent;
			public ShootingTarget shootingTarget;
			public float distance;

			public Details(GameEvent_NotInvasiveNotification.Hunt huntEvent) {
				this.huntEvent = huntEvent;
			}

			public Details(ShootingTarget shootingTarget,float distance) {
				this.shootingTarget = shootingTarget;
				this.distance = distance;
			}
		};

		Details m_details;
		GameMode m_gameMode;

		// =================================================================================================================
		// PUBLIC METHODS

		public ViewPoints(Details details,GameMode gameMode):base("GUI/Points/Points",SortLayer.MAIN) {
			m_gameMode=gameMode;
			m_details=details;
			fill();

			// The hide callback lets the manager dispose this view and start the next queued one.
			// The shown callback fires once, because the connector clears it after calling it.
			AnimationsHelper.addAnimationCallback(connector.animator,new EnhancedAnimationController.AnimationCallback("hidePoints",EnhancedAnimationController.AnimationPoint.FINISH,hidePointsDone));
			connector.onPointsShown=showPointsDone;
		}

		void hidePointsDone() {
			ViewPointsManager.Get.pointsHidden();
		}

		void showPointsDone() {
			ViewPointsManager.Get.pointsShown();
		}

		void fillShootingTarget(ShootingTarget st) {
			// BODY hides the area label. HEAD, HEART and LUNG show it with their own text, and
			// HEART also turns on its background. Any other value changes nothing.
			switch(st) {
				case ShootingTarget.BODY: {
						connector.area.gameObject.SetActive(false);
						break;
					}

				case ShootingTarget.HEAD: {
						connector.area.gameObject.SetActive(true);
						connector.areaHit.text=Common.GetText("points.hit.area.head",null);
						break;
					}

				case ShootingTarget.HEART: {
						connector.area.gameObject.SetActive(true);
						connector.areaHit.text=Common.GetText("points.hit.area.heart",null);
						connector.heartShotBg.SetActive(true);
						break;
					}

				case ShootingTarget.LUNG: {
						connector.area.gameObject.SetActive(true);
						connector.areaHit.text=Common.GetText("points.hit.area.lung",null);
						break;
					}
			}
		}

		void fillDistance(float distance) {
			// Rounded to whole metres: 47.6 is shown as "48M".
			connector.range.text=distance.ToString("F0")+"M";
		}

		void fillFinalScore() {
			// Splits the two-decimal score into its last three characters (separator plus two
			// decimals) and the rest. For example, 123.45 gives "123" and ".45" for two separate
			// text fields.
			string s=m_details.huntEvent.points.ToString("F2");
			string s1=s.Substring(0,s.Length - 3);
			string s2=s.Substring(s.Length - 3);
			connector.points1.text=s1;
			connector.points2.text=s2;

			fillDistance(m_details.huntEvent.distance);

			ClientConnection.HuntedAnimalWithIdMessage huntedAnimal=m_details.huntEvent.huntedAnimal;
			var target=(ShootingTarget)huntedAnimal.description.target;

			fillShootingTarget(target);
			if(huntedAnimal.description.personalRecords != null && huntedAnimal.description.personalRecords.Length > 0) {
				// Starts at 0 and keeps the largest record code, so the highest record type
				// decides the tint.
				int maxType=0;
				foreach(int rec in huntedAnimal.description.personalRecords) {
					maxType=Math.Max(maxType,rec);
				}

				// EVER gets its own tint. MONTHLY and any other value share the other tint.
				switch((PersonalRecord)maxType) {
					case PersonalRecord.MONTHLY:
					default: {
							foreach(Image im in connector.newRecordImages) {
								im.gameObject.SetActive(true);
								im.color=new Color32(0x66,0xaa,0x44,0xff);
							}
							break;
						}
					case PersonalRecord.EVER: {
							foreach(Image im in connector.newRecordImages) {
								im.gameObject.SetActive(true);
								im.color=new Color32(0x44,0x88,0xaa,0xff);
							}
							break;
						}
				}
				// With a record the wrapper stays centred horizontally. In RUNHUNT mode it is
				// moved down by 140 in both branches.
				connector.wrapper.localPosition=new Vector3(0,m_gameMode == GameMode.RUNHUNT ? -140 : 0);
			}
			else {
				foreach(Image im in connector.newRecordImages) {
					im.gameObject.SetActive(false);
				}
				// Without a record, the wrapper shifts 200 left and the flash shifts 200 right.
				connector.wrapper.localPosition=new Vector3(-200f,m_gameMode == GameMode.RUNHUNT ? -140 : 0);
				connector.flash.localPosition=new Vector3(200,0);
			}
		}

		void fill() {
			// A plain hit also hides the top part and the points label, which only the final score
			// fills.
			if(m_details.huntEvent == null) {
				fillShootingTarget(m_details.shootingTarget);
				fillDistance(m_details.distance);
				connector.top.SetActive(false);
				connector.pointsLab.SetActive(false);
			}
			else {
				fillFinalScore();
			}
		}
	};
}
