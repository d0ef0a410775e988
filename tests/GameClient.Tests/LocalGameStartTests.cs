using GameStates;
using Items;
using Locations;
using Model;
using SimpleStateMachine;
using UnityEngine;
using Xunit;
using Item = Items.Item;
using ShopItem = Items.ShopItem;

namespace GameClient.Tests
{
	[Collection("one game")]
	public class LocalGameStartTests
	{
		static void runFrames(int count)
		{
			for (int frame = 0; frame < count; frame++)
				EngineLoop.RunFrame(0.1f);
		}

		[Fact]
		public void TheLocalHuntIsEnteredFromTheStart()
		{
			Program.LayScene(true, "location.na03");
			runFrames(5);

			Assert.False(StartGame.crashed, StartGame.crashMessage);
			Assert.IsType<Weapon>(Item.findItemByXmlid("item.weapon.rifle.1"));
			Assert.Equal("Gfx/Locations/North_America/NA03", Location.findByXMLID("location.na03").localPath);
			Assert.Null(Location.findByXMLID("no.such.location", true));
			var xray = Item.findEquipmentBuff(ClientConnection.EnumTypes.EquipmentBuffType.X_RAY);
			Assert.Equal(200, ShopItem.findByItem(xray).Price(SpecialType.SILVER).Amount);
			Assert.Equal(1u, xray.price(SpecialType.GOLD));

			Assert.IsType<LoadMiniGame>(StateMachine.Get.getCurrentState());
			// A spawned animal finds its info bar's child in its blank prefab (the engine's child-name rule).
			string logged = "";
			Application.LogCallback log = (text, stack, type) => logged += type == LogType.Exception ? text : "";
			Application.logMessageReceived += log;
			InputLines.Post("tap tapToContinueButton");
			runFrames(5);
			Application.logMessageReceived -= log;
			Assert.NotEmpty(Object.FindObjectsOfType<AnimalBehaviour>());
			Assert.DoesNotContain("GameObjectMissingException", logged);

			Assert.IsType<FreehuntPlayLocationState>(StateMachine.Get.getCurrentState());
			Assert.Equal("location.na03", ActiveLocation.Get.Location.Xmlid);
			Assert.True(StartGame.Get.MainCamera.gameObject.activeInHierarchy);
			Assert.Contains("view GameHud(Clone)\n  button shotButton", ScreenText.Print());
		}
	}
}
