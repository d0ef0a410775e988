using Xunit;

namespace GameClient.Tests
{
	// The settings and tools jobs against the game server's stand-in, as their user runs them (see ServerSession):
	// the game settings, the tutorial, the silent connection and the debug tools.
	[Collection("one game")]
	public class SettingsAndToolsTests
	{
		[Fact]
		public void SoundTurnedOffStaysOffOnTheNextStartAndTheQuitPopupEndsTheGame()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap settingsButton");
				session.screenWhen(screen => screen.Contains("soundValueText: \"Sound: on\""));
				session.type("tap soundCheckboxConnector");
				session.screenWhen(screen => screen.Contains("soundValueText: \"Sound: off\""));

				session.restart();
				session.worldMap();
				session.type("tap settingsButton");
				string settings = session.screenWhen(screen => screen.Contains("view Settings(Clone)"));
				session.type("tap buttonBack");
				session.type("tap buttonBack");
				session.screenWhen(screen => screen.Contains("view QuitGame(Clone)"));
				session.type("tap leaveButton");

				Assert.Contains("soundValueText: \"Sound: off\"", settings);
				Assert.Contains("musicValueText: \"Music: on\"", settings);
				Assert.True(session.ended(10));
				Assert.DoesNotContain("Exception", session.output);
			}
		}

		[Fact]
		public void ANewPlayersTutorialRunsOnTheRegionMapUntilTappedThroughAndNotAgainOnceAccomplished()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap buttonContinue");
				string first = session.screenWhen(screen => screen.Contains("view TutorialTopText(Clone)"));
				session.type("tap TutorialWaitForTap(Clone)");
				string second = session.screenWhen(screen => screen.Contains("Tap a hunting ground to hunt there."));
				session.type("tap TutorialWaitForTap(Clone)");
				string after = session.screenWhen(screen => screen.Contains("view RegionMap(Clone)") && !screen.Contains("view TutorialTopText(Clone)"));

				session.restart();
				session.worldMap();
				session.type("tap buttonContinue");
				string again = session.screenWhen(screen => screen.Contains("states: House > ChooseRegion > ChooseLocation"));
				session.type("wait 1");

				Assert.Contains("textTitle: \"Your first hunting ground\"", first);
				Assert.DoesNotContain("Your first hunting ground", second);
				Assert.Contains("states: House > ChooseRegion > ChooseLocation", after);
				// Its last step gives 100 silver.
				Assert.Contains("silverText: \"1100\"", after);
				Assert.DoesNotContain("TutorialTopText", session.screenWhen(screen => screen.Contains("view RegionMap(Clone)")));
				string log = session.serverLog;
				Assert.Contains("tutorial tutorial.region: STEP 2", log);
				Assert.Contains("tutorial tutorial.region: ACCOMPLISH", log);
			}
		}

		[Fact]
		public void ASilentConnectionIsGivenUpForANewOneWhileTheReconnectWindowShows()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.server("silent");
				session.type("tap settingsButton");
				string slow = session.screenWhen(screen => screen.Contains("view BigThrobber(Clone)"), 20);
				string reconnected = session.screenWhen(screen => screen.Contains("buttonText: \"Back to the game\""), 90);
				session.type("tap button");
				string back = session.screenWhen(screen => screen.Contains("states:") && !screen.Contains("StateReconnecting"));

				Assert.Contains("view BigThrobber(Clone)", slow);
				Assert.Contains("states: House > ChooseRegion > StateDisplayGameSettings > StateReconnecting", reconnected);
				Assert.Contains("states: House > ChooseRegion > StateDisplayGameSettings", back);
				Assert.DoesNotContain("Exception", session.output);
				string log = session.serverLog;
				Assert.Contains("the game connection goes silent", log);
				Assert.Matches("game connection from .*\\n(.*\\n)*.*goes silent(.*\\n)*.*game connection from", log);
				Assert.Contains("exception report of player 1", log);
			}
		}

		[Fact]
		public void TheDebugWindowShowsTheLogsSendsACommandAndActivatesATutorial()
		{
			using (var session = new ServerSession())
			{
				session.worldMap();
				session.type("tap toggleDebugButton");
				session.type("tap logsButton");
				string logs = session.screenWhen(screen => screen.Contains("button clearButton"));
				session.type("tap buttonMiscelanous");
				session.type("type inputCmd give,gold,100");
				session.type("tap buttonRunCmd");
				session.type("tap buttonActivateTutorials");
				string activation = session.screenWhen(screen => screen.Contains("label: \"tutorial.region\""));
				session.type("tap button");
				session.type("tap activateButton");
				session.type("wait 1");

				Assert.Contains("view DebugFPS(Clone)", logs);
				Assert.Matches(@"text LogItem\(Clone\)/label#\d+: ""Attempt to sign in\.\.\.""", logs);
				Assert.Contains("states: House > ChooseRegion > StateDisplayDebugTutorialsActivation", activation);
				string log = session.serverLog;
				Assert.Contains("debug command give (gold, 100)", log);
				Assert.Contains("tutorial tutorial.region: ACCOMPLISH", log);
			}
		}

		[Fact]
		public void TheGUIEditorsSceneOpensTheEditorAndTakesItsKeys()
		{
			var info = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + typeof(Program).Assembly.Location + "\" --editor") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
			using (var start = System.Diagnostics.Process.Start(info))
			{
				var errors = start.StandardError.ReadToEndAsync();
				start.StandardInput.Write("wait 1\nkey Tab\nkey M\nkey L\nkey RightArrow\nwait 1\nquit\n");
				string output = start.StandardOutput.ReadToEnd();
				start.WaitForExit();

				Assert.Contains("creating editor...", output);
				Assert.Contains("pressed RightArrow", output);
				Assert.Equal("", errors.Result);
			}
		}

		[Fact]
		public void TheGUIEditorsGeneratedCodeKeepsFloatsInvariantHandlersOfDeepMembersAndSkipsAnUnnamedChild()
		{
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			string folder = System.IO.Directory.CreateTempSubdirectory().FullName;
			try
			{
				var editor = new GUIEditor.GUIEditor(new GUIEditor.GUIEditor.GUIEditorContext { xml_data_folder = folder, csharp_output_folder = folder, assemblies = new[] { new BasicTypes.Pair<string, string>("UGUI.", string.Empty) } });
				System.Func<EntitySystem.Entity, string, EntitySystem.Entity> member = (parent, name) =>
				{
					var e = editor.m_gui_world.createEntity();
					e.addComponent(new GUIEditor.GUIBaseClassComponent { base_class_name = "UGUI_Component" });
					e.addComponent(new GUIEditor.GUIParentComponent { parent_entity_id = parent.getId() });
					if (name != null)
						e.addComponent(new GUIEditor.GUIMemberIdentifier { identifier = name });
					return e;
				};
				var root = member(editor.m_gui_world.getEntityById(0), null);
				root.addComponent(new GUIEditor.GUICustomClassNameComponent { custom_class_name = "SampleView" });
				var box = member(root, "box");
				box.addComponent(new GUIEditor.GUISizeComponent { width = 10.5f, min_width = 1.5f });
				member(box, "button").addComponent(new GUIEditor.GUIEventHandler { method_name = "onClickButton" });
				member(root, null);
				editor.m_gui_world.update();

				editor.generateCode(root, System.IO.Path.Combine(folder, "SampleView.cs"));
				string code = System.IO.File.ReadAllText(System.IO.Path.Combine(folder, "SampleView.cs"));

				Assert.Contains("box.width = 10.5f;", code);
				Assert.Contains("box.min_width = 1.5f;", code);
				Assert.Contains("button.addEventListener( UGUI_Event.EType.eClick, new UGUI_OnEvent( ( UGUI_Event ev ) => this.onClickButton( ev ) ) );", code);
				Assert.Contains("protected virtual void onClickButton(UGUI_Event ugui_event)", code);
			}
			finally
			{
				System.Globalization.CultureInfo.CurrentCulture = culture;
				System.IO.Directory.Delete(folder, true);
			}
		}
	}
}
