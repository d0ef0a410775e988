using GameStates;
using Items;
using Locations;
using Model;
using SimpleStateMachine;
using System.Text.RegularExpressions;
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
			Application.LogCallback log = (text, stack, type) => logged += type == LogType.Exception ? text + stack : "";
			Application.logMessageReceived += log;
			InputLines.Post("tap tapToContinueButton");
			runFrames(5);
			Assert.NotEmpty(Object.FindObjectsOfType<AnimalBehaviour>());
			Assert.DoesNotContain("GameObjectMissingException", logged);

			Assert.IsType<FreehuntPlayLocationState>(StateMachine.Get.getCurrentState());
			Assert.Equal("location.na03", ActiveLocation.Get.Location.Xmlid);
			Assert.True(StartGame.Get.MainCamera.gameObject.activeInHierarchy);
			Assert.Contains("view GameHud(Clone)\n  button shotButton", ScreenText.Print());

			// The view turned down to the blank ground: the look ray's hit is scenery, not an animal, and the hunt
			// goes on (its clock runs down).
			InputLines.Post("move 640 360");
			InputLines.Post("drag 900 300");
			runFrames(10);
			System.Func<string> clock = () => Regex.Match(ScreenText.Print(), "progressTimeText: \"(..:..)\"").Groups[1].Value;
			string before = clock();
			runFrames(20);
			Application.logMessageReceived -= log;
			Assert.Contains("turned (28.1, 60.0, 0.0)", ScreenText.Print());
			Assert.True(string.CompareOrdinal(clock(), before) < 0, before + " -> " + clock());
			Assert.DoesNotContain("Hit.Cast", logged);

			// Without a server, a gold request (it has no reply) is made without a fault, and a region's
			// state answers its callback at once.
			bool answered = false;
			Assert.Null(Record.Exception(() => new ClientConnection.MessageGoldRequest()));
			new ClientConnection.MessageRegionState(ActiveLocation.Get.Location.Region, () => answered = true);
			Assert.True(answered);
		}

		class CountedNode : Animals.ContinuousNode
		{
			public int starts;
			protected override bool StartCondition() { return true; }
			protected override void Start() { starts++; }
		}

		[Fact]
		public void AnAnimalsNodeCancelledByItsParentStartsAgainWhenNextTicked()
		{
			var node = new CountedNode();
			var sequence = new Animals.SequenceNode { children = { node } };
			sequence.update();
			sequence.Cancel();

			Assert.Equal(Animals.BehaviourTreeNode.state.RUNNING, sequence.update());
			Assert.Equal(2, node.starts);
		}
	}
}
