/*
 * Shows one reward slot: an amount text plus an icon loaded either by bundle path from an item
 * reference or from a given sprite.
 */
using UnityEngine;
using UnityEngine.UI;

using Items;

namespace Gui
{
public class QuestReward : MonoBehaviour
{
	public                          Text                amount;
	public                          SpriteFromBundleLoader     icon;

	public void fill(ItemRef itemRef)
	{
		amount.text = itemRef.Amount.ToString();
		icon.path   = itemRef.Item.getPathToMainIcon();
	}

	public void set(int quantity, Sprite sprite)
	{
		amount.text = quantity.ToString();
		icon.GetComponent<Image>().sprite = sprite;
	}
}
}
