using Items;
using Locations;
using Model;
using UnityEngine;
using Xunit;
using Item = Items.Item;
using ShopItem = Items.ShopItem;

namespace GameClient.Tests
{
	[Collection("one game")]
	public class LocalGameStartTests
	{
		[Fact]
		public void TheLocalGameStartsAndDefinesItsModel()
		{
			Program.LayScene(true, "location.na03");
			for (int frame = 0; frame < 5; frame++)
				EngineLoop.RunFrame(0.02f);

			Assert.False(StartGame.crashed, StartGame.crashMessage);
			Assert.IsType<Weapon>(Item.findItemByXmlid("item.weapon.rifle.1"));
			Assert.Equal("Gfx/Locations/North_America/NA03", Location.findByXMLID("location.na03").localPath);
			Assert.Null(Location.findByXMLID("no.such.location", true));

			var xray = Item.findEquipmentBuff(ClientConnection.EnumTypes.EquipmentBuffType.X_RAY);
			Assert.Equal(200, ShopItem.findByItem(xray).Price(SpecialType.SILVER).Amount);
			Assert.Equal(1u, xray.price(SpecialType.GOLD));
		}
	}
}
