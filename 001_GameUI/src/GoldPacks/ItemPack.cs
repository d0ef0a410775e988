/*
 * Pack type built from a server item-pack entry, with a helper that works back to the price before
 * the discount.
 */
using ClientConnection;

namespace GoldPacks {
	public class ItemPack : APack {
		public string icon;
		public uint percentOff;
		public string iTunesTier;
		
		public string priceBeforeSale() {
			// Divides by the fraction still paid: portalMoney 15 at 25 percent off gives 15 * 100
			// / 75, formatted as "20.00".
			return (System.Convert.ToSingle(portalMoney) * 100 / (100 - percentOff)).ToString("0.00");
		}
		
		public static ItemPack fromServer(PC_Model_Reply.GPM_ItemPack itemPack){
			ItemPack toReturn = new ItemPack{ id = itemPack.id, icon = itemPack.icon, percentOff = itemPack.percentOff, iTunesTier = itemPack.iTunesTier };
			return toReturn;
		}
	}
}
