using UGUI;
using UnityEngine;
using Xunit;

namespace GameClient.Tests
{
	[Collection("one game")]
	public class UGUITests
	{
		[Fact]
		public void AnHBoxPlacesItsChildrenSideBySideWithItsGapsAndCentresThem()
		{
			var manager = UGUI_Manager.instance;
			var box = new UGUI_HBox { width_mode = UGUI_Component.ESizeMode.eWrap, height_mode = UGUI_Component.ESizeMode.eWrap, gaps = 10 };
			manager.addWindow(box);
			var a = new UGUI_Component { width = 50, height = 20 };
			var b = new UGUI_Component { width = 30, height = 40 };
			box.addChild(a);
			box.addChild(b);

			box.commitProperties();
			box.measure();
			box.updateDisplayList(box.getExplicitOrMeasuredWidth(), box.getExplicitOrMeasuredHeight());

			Assert.Equal(90, box.getExplicitOrMeasuredWidth());
			Assert.Equal(0, a.x);
			Assert.Equal(60, b.x);
			Assert.Equal(10, a.y);
		}

		[Fact]
		public void AClickReachesTheButtonsListenerAndTheStatesFollowThePointer()
		{
			var manager = UGUI_Manager.instance;
			var button = new UGUI_Button();
			manager.addWindow(button);
			UGUI_Event got = null;
			button.addEventListener(UGUI_Event.EType.eClick, e => got = e);

			button.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eClick, button, Vector2.zero, 0));
			manager.m_events_manager.processEvents();

			Assert.Same(button, got.instigator);

			button.dispatchEvent(new UGUI_EventMouse(UGUI_Event.EType.eMouseEnter, button, Vector2.zero));
			manager.m_events_manager.processEvents();
			Assert.Equal("over", button.window_state);
			button.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eMouseDown, button, Vector2.zero, 0));
			manager.m_events_manager.processEvents();
			Assert.Equal("down", button.window_state);
		}

		[Fact]
		public void ARelativeLayoutPlacesARightAlignedChildByItsClampedWidth()
		{
			var layout = new UGUI_RelativeLayout { width = 200, height = 100 };
			UGUI_Manager.instance.addWindow(layout);
			var child = new UGUI_Component { width = 150, height = 20, max_width = 60 };
			layout.addChild(child);
			layout.addRule(child, new UGUI_RelativeLayout.RuleDescription { h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eTop });

			layout.commitProperties();
			layout.measure();
			layout.updateDisplayList(200, 100);

			Assert.Equal(60, child.width);
			Assert.Equal(140, child.x);
		}

		[Fact]
		public void AScrollerResetToARowShowsItAtTheTopWithTheRowsAboveItToScrollBackTo()
		{
			var scroller = new UGUI_VAnimatedScroller { item_height = 24, max_visible_items = 2 };
			UGUI_Manager.instance.addWindow(scroller);

			scroller.scrollReset(2);
			scroller.updateDisplayList(100, 48);

			Assert.Equal(-48, scroller.getClientArea().y);
			Assert.True(scroller.isScrollUpPossible());
		}

		[Fact]
		public void ANewsWindowsClickCallbackSetAgainReplacesTheOldOne()
		{
			var manager = UGUI_Manager.instance;
			var window = new GameUI.UGUI_ViewNewsInfoWindow();
			manager.addWindow(window);
			string clicked = "";
			window.onClickCallback = e => clicked += "old";
			window.commitProperties();
			window.onClickCallback = e => clicked += "new";
			window.commitProperties();

			window.m_action_button.dispatchEvent(new UGUI_EventMouseButton(UGUI_Event.EType.eClick, window.m_action_button, Vector2.zero, 0));
			manager.m_events_manager.processEvents();

			Assert.Equal("new", clicked);
		}
	}
}
