/*
 * Lists hunted animals in a scroll view. setAnimals clears the content and builds one slot per
 * AnimalDescription, copying its prepared texts, icon paths, hit organ, sex marks and either stars
 * or the boss crown into the slot. Each slot's info button sends an INFO UserAction carrying its
 * description to the listener given to the constructor.
 */
using ClientConnection;
using ClientConnection.EnumTypes;
using System;
using System.Collections.Generic;
using UnityEngine;
using Animals;
using UnityEngine.Events;
using Animal = Animals.Animal;

namespace Gui
{
	public class ViewHuntedAnimal : ViewBase<ConnectorHuntedAnimal>
	{
		public delegate void OnUserAction(UserAction action);

		/// <summary>
		/// The texts arrive already formatted and are copied as given; setAnimals writes the
		/// created slot back into slot, so the listener can reach it through the description.
		/// </summary>
		public class AnimalDescription
		{
			public Animal animal;
			public bool isBoss;
			public string points;
			public string exp;
			public string coins;
			public string weight;
			public string distance;
			public string damage;
			public ShootingTarget target;
			public EBadge? badge;
			public uint recordMonth;
			public HuntingInfo.HuntedAnimalInfo hunted;
			public ConnectorHuntedAnimalSlot slot;
		}

		public class UserAction
		{
			public enum EAction
			{
				INFO,
			}

			public EAction action;
			public AnimalDescription description;

			public UserAction(EAction action)
			{
				this.action = action;
			}
		}
		private OnUserAction userActionListener;

		public ViewHuntedAnimal(OnUserAction onUserAction, string title)
			: base("GUI/HuntedAnimals/huntedAnimals", GuiUtils.SortLayer.MAIN, null)
		{
			connector.title.text = title;

			userActionListener = onUserAction;
		}

		/// <summary>
		/// Slots from an earlier call are destroyed first, so each call replaces the list; an empty
		/// list leaves the scroll content empty.
		/// </summary>
		public void setAnimals(List<AnimalDescription> animals)
		{
			GuiUtils.destroyChildren(connector.scroll.content.transform);
			for (int i = 0; i < animals.Count; ++i)
			{
				GameObject slotInstance = GuiUtils.instantiateGui(connector.slotPrefab, connector.scroll.content.transform);
				ConnectorHuntedAnimalSlot slot = slotInstance.GetComponent<ConnectorHuntedAnimalSlot>();
				AnimalDescription desc = animals[i];
				desc.slot = slot;

				slot.points.text = desc.points;
				slot.exp.text = desc.exp;
				slot.money.text = desc.coins;
				slot.weight.text = desc.weight;
				slot.distance.text = desc.distance;
				slot.damage.text = desc.damage;

				slot.animal.path = desc.animal.getPathToIcon();
				slot.bodyPart.path = desc.animal.getPathToBigInternalIconBackground();
				slot.bodyPartFg.path = desc.animal.getPathToBigInternalIconForeground(desc.target);

				slot.shotTarget.text = AnimalsUtils.getHitOrganString(desc.target);
				// The lower-cased gender enum name is the text key, so MALE looks up "male"; each
				// sex icon is shown only for its own value.
				string genderText = desc.animal.Gender.ToString().ToLower();
				slot.sexLabel.text = Model.Common.GetText(genderText);
				slot.sexMale.gameObject.SetActive(ClientConnection.EnumTypes.Gender.MALE == desc.animal.Gender);
				slot.sexFemale.gameObject.SetActive(ClientConnection.EnumTypes.Gender.FEMALE == desc.animal.Gender);

				// Bosses show the crown and no stars; other animals show their star count.
				if (desc.animal.isBoss)
				{
					slot.showStars(0);
					slot.crown.gameObject.SetActive(true);
				}
				else
				{
					slot.showStars((int)desc.animal.Stars);
					slot.crown.gameObject.SetActive(false);
				}

				// desc is declared inside the loop, so each lambda keeps its own description.
				slot.infoButton.onClick.AddListener(() => onInfoClick(desc));
			}
		}

		private void onInfoClick(AnimalDescription desc)
		{
			userActionListener(new UserAction(UserAction.EAction.INFO) { description = desc });
		}
	}
}
