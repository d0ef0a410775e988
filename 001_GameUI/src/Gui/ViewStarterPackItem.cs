/*
 * Shows one entry of an offer pack. Assigning the item property chooses the display by the item's
 * runtime type: a filled perk slot, a filled weapon part, or a bundle icon for any other item. It
 * then sets the name text and writes the amount.
 */
using Model;
using Items;

namespace Gui
{

	public class ViewStarterPackItem : ViewBase<ConnectorOfferpackItem>
	{
		public ViewStarterPackItem(ConnectorOfferpackItem readyConnector) : base(readyConnector) { }

		private ItemRef m_item;

		public override void dispose()
		{
			base.dispose();
		}

		public ItemRef item
		{
			set
			{
				m_item = value;
				// Each branch turns on one of perk, weaponPart and itemIcon and turns off the
				// other two. Reusing the view for an item of another type therefore leaves no
				// stale widget showing.
				if(value.Item is Perk)
				{
					var perk = value.Item as Perk;
					connector.perk.gameObject.SetActive(true);
					connector.perk.getComponentFromInstance<ConnectorPerkSlot>().fill(perk, -1, true);

					connector.weaponPart.gameObject.SetActive(false);
					connector.itemIcon.gameObject.SetActive(false);

					connector.itemName.text = GameContext.Get.perksManager.perkName(perk);
				}
				else if(value.Item is WeaponPart)
				{
					var part = value.Item as WeaponPart;
					connector.weaponPart.gameObject.SetActive(true);
					connector.weaponPart.getComponentFromInstance<ConnectorWeaponPart>().fill(part, null, true);

					connector.perk.gameObject.SetActive(false);
					connector.itemIcon.gameObject.SetActive(false);

					// A weapon part is named by a text key built from its type, not by the item's
					// own Name.
					connector.itemName.text = Model.Common.GetText("part.upgrade." + part.type);
				}
				else
				{
					connector.itemIcon.gameObject.SetActive(true);
					connector.itemIcon.bundle = value.Item;
					
					connector.perk.gameObject.SetActive(false);
					connector.weaponPart.gameObject.SetActive(false);
					
					connector.itemName.text = value.Item.Name;
				}

				// The amount is written in every branch.
				connector.amount.text = value.Amount.ToString();
			}
			get
			{
				return m_item;
			}
		}
	}

}
