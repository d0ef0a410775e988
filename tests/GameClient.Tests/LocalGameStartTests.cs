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
		static void layScene()
		{
			new GameObject("Start Local Game").AddComponent<StartLocalGame>().LocationXmlid = "location.na03";
			var cameras = new GameObject("Camera Parent");
			foreach (var name in new[] { "Equip Camera", "Under Animals Camera", "Main Camera", "Ammo Camera", "UI Camera" })
			{
				var camera = new GameObject(name);
				camera.SetActive(false);
				camera.AddComponent<Camera>();
				camera.AddComponent<BlurEffectSelective>().animator = camera.AddComponent<Animator>();
				camera.transform.SetParent(cameras.transform);
			}
			var main = cameras.transform.Find("Main Camera").gameObject;
			main.AddComponent<AudioSource>();
			main.AddComponent<CharacterController>();
			main.AddComponent<CharacterMotor>();
			main.AddComponent<FPSInputController>();
			main.AddComponent<Player>();
			foreach (Transform camera in cameras.transform)
				camera.gameObject.SetActive(true);
			new GameObject("Canvas");
			new GameObject("StartGame").AddComponent<StartGame>();
		}

		[Fact]
		public void TheLocalGameStartsAndDefinesItsModel()
		{
			layScene();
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
