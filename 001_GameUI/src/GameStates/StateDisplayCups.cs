/*
 * A screen state that shows a player's cups one at a time as 3D models, with counters and an
 * optional profile widget. start builds the album view and widget, creates the renderer, then
 * refreshes everything. Button clicks and horizontal swipes from the view arrive in onUserAction,
 * which moves a bounded index and asks the renderer for the new cup model. When the model is
 * created, its materials and badge textures are chosen from the cup's properties. Each frame,
 * update forwards the slow-drag delta collected since the previous frame to the renderer for
 * rotation.
 */
namespace GameStates
{
	/// <summary>
	/// Owns the view, widget and renderer for its lifetime; freeze and unfreeze stop and restart
	/// the renderer without recreating it.
	/// </summary>
	public class StateDisplayCups : LetsHuntState
	{
		private Gui.ViewCupsAlbum m_view;

		private Gui.ViewPlayerProfileWidget m_widget;

		private Gui.CupsRenderer m_renderer;

		private global::GameStates.StartParameterDisplayCups m_startParameter;

		/// <summary>
		/// Index into cupsToDisplay; it is kept within 0..Count-1 when the list is not empty.
		/// </summary>
		private int m_indexOfCupToShow;

		/// <summary>
		/// Passed to the renderer on each cup change: next sets it false, previous sets it true.
		/// </summary>
		private bool m_lastCupChangeAnimatedRight;

		public int progressPercent;

		/// <summary>
		/// Slow-drag movement accumulated since the last update; update hands it to the renderer
		/// and resets it every frame.
		/// </summary>
		private global::UnityEngine.Vector2 m_dragDelta = new global::UnityEngine.Vector2(0f, 0f);

		private float m_dragStartTime;

		/// <summary>
		/// Swipe thresholds in inches per second, because drag pixels are divided by GuiUtils.dpi
		/// and by elapsed seconds.
		/// </summary>
		private float m_cupChangeSwipeVelocity = 5f;

		private float m_cupRotateSwipeVelocity = 15f;

		/// <summary>
		/// Horizontal and vertical pixels dragged since the drag began, used to measure swipe
		/// distance and speed.
		/// </summary>
		private global::UnityEngine.Vector2 m_totalDragDelta = new global::UnityEngine.Vector2(0f, 0f);

		public StateDisplayCups() : base()
		{
			this.m_hideAncestors = true;
			return;
		}

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			global::LetsHuntGUI.Get.pausedTimeScale = 1f;
			// The parameter must be a StartParameterDisplayCups: the following lines dereference
			// m_startParameter without checking for null.
			this.m_startParameter = parameter as global::GameStates.StartParameterDisplayCups;
			// The view must exist before the index and pager are set below.
			this.buildUI();
			// Starts on the last cup. With an empty list this gives -1, and refreshCurrentCup then
			// shows nothing.
			this.m_indexOfCupToShow = this.m_startParameter.cupsToDisplay.Count - 1;
			if (this.m_startParameter.cupsToDisplay.Count == 1)
			{
				this.m_view.disableLeftAndRightButtons();
			}
			ViewFallbackBackground.get.hideBackground();
			// The renderer must be created before refreshUI, because refreshCurrentCup calls
			// m_renderer.changeCup.
			this.m_renderer = new global::Gui.CupsRenderer(!this.m_startParameter.showListAndProfile);
			this.m_renderer.start();
			this.refreshUI();
			this.showUI();
			return;
		}

		private void buildUI()
		{
			this.m_view = new global::Gui.ViewCupsAlbum(this.m_startParameter.showListAndProfile);
			this.m_view.m_listenerOnUserAction += new global::Gui.ViewCupsAlbum.OnUserAction(this.onUserAction);
			// The profile widget is always created, with empty data when there is no player, so
			// later calls to refreshUI and dispose never meet a null widget.
			if (this.m_startParameter.showListAndProfile && this.m_startParameter.player != null)
			{
				this.m_view.player = this.m_startParameter.player;
			}
			if (this.m_startParameter.player != null)
			{
				this.m_widget = new global::Gui.ViewPlayerProfileWidget(this.m_startParameter.player, this.m_startParameter.playerLevel, this.m_startParameter.playerExp, this.m_startParameter.levelMaxExp);
			}
			else
			{
				this.m_widget = new global::Gui.ViewPlayerProfileWidget();
			}
			this.m_widget.visible = this.m_startParameter.showListAndProfile;
			return;
		}

		private void onUserAction(global::Gui.ViewCupsAlbum.UserAction action)
		{
			switch (action.action)
			{
				case global::Gui.ViewCupsAlbum.UserAction.EAction.CLICK_NEXT:
					{
						// The index stops at the last cup and does not wrap, so the modulo never
						// changes the result. With Count 3, index 1 becomes 2, and at index 2 the
						// click does nothing.
						if (this.m_startParameter.cupsToDisplay.Count > 0 && this.m_indexOfCupToShow + 1 < this.m_startParameter.cupsToDisplay.Count)
						{
							this.m_indexOfCupToShow = (this.m_indexOfCupToShow + 1) % this.m_startParameter.cupsToDisplay.Count;
							this.m_lastCupChangeAnimatedRight = false;
							this.refreshCurrentCup();
						}
						break;
					}
				case global::Gui.ViewCupsAlbum.UserAction.EAction.CLICK_PREVIOUS:
					{
						if (this.m_startParameter.cupsToDisplay.Count > 0 && this.m_indexOfCupToShow > 0)
						{
							// Adding Count before subtracting 1 keeps the value non-negative. With
							// Count 3 and index 2, (2+3-1)%3 = 1. The guard above already blocks
							// index 0.
							this.m_indexOfCupToShow = (this.m_indexOfCupToShow + this.m_startParameter.cupsToDisplay.Count - 1) % this.m_startParameter.cupsToDisplay.Count;
							this.m_lastCupChangeAnimatedRight = true;
							this.refreshCurrentCup();
						}
						break;
					}
				case global::Gui.ViewCupsAlbum.UserAction.EAction.DRAG:
					{
						// Every drag event adds to the running total before it is classified. The
						// distance and speed below are computed from the total before a BEGIN
						// resets it, so on BEGIN those values are left unused.
						this.m_totalDragDelta = this.m_totalDragDelta + action.dragDelta;
						// Elapsed time is clamped to a minimum of 1 ms so the speed division never
						// divides by zero.
						float elapsed = global::UnityEngine.Mathf.Max(0.001f, global::UnityEngine.Time.realtimeSinceStartup - this.m_dragStartTime);
						float dragInches = this.m_totalDragDelta.x / GuiUtils.dpi;
						float velocity = dragInches / elapsed;
						global::Gui.ViewCupsAlbum.UserAction.EDragAction dragAction = action.dragAction;
						if (dragAction == global::Gui.ViewCupsAlbum.UserAction.EDragAction.BEGIN)
						{
							this.m_totalDragDelta = new global::UnityEngine.Vector2(0f, 0f);
							this.m_dragStartTime = global::UnityEngine.Time.realtimeSinceStartup;
						}
						else
						{
							if (dragAction == global::Gui.ViewCupsAlbum.UserAction.EDragAction.CONTINUE)
							{
								// Only slow drags (under 15 in/s) are handed to the renderer as
								// rotation, so a fast flick does not also spin the cup.
								if (global::UnityEngine.Mathf.Abs(velocity) < this.m_cupRotateSwipeVelocity)
								{
									this.m_dragDelta = this.m_dragDelta + action.dragDelta;
								}
							}
							else
							{
								if (dragAction == global::Gui.ViewCupsAlbum.UserAction.EDragAction.END)
								{
									// A swipe changes the cup only if it travelled more than one
									// inch and was faster than 5 in/s. Example: -200 px at 100 dpi
									// over 0.25 s is -2 inches and -8 in/s; the speed is negative,
									// so this acts as CLICK_NEXT.
									if (global::UnityEngine.Mathf.Abs(dragInches) > 1f && global::UnityEngine.Mathf.Abs(velocity) > this.m_cupChangeSwipeVelocity)
									{
										// A leftward swipe (negative x) goes to the next cup, and
										// a rightward swipe goes to the previous one, through the
										// same bounded click logic.
										if (velocity < 0f)
										{
											this.onUserAction(new global::Gui.ViewCupsAlbum.UserAction { action = global::Gui.ViewCupsAlbum.UserAction.EAction.CLICK_NEXT });
										}
										else
										{
											this.onUserAction(new global::Gui.ViewCupsAlbum.UserAction { action = global::Gui.ViewCupsAlbum.UserAction.EAction.CLICK_PREVIOUS });
										}
									}
								}
							}
						}
						break;
					}
			}
			return;
		}

		private void refreshUI()
		{
			this.refreshCupCounters();
			this.refreshCurrentCup();
			this.m_widget.refreshUI();
			return;
		}

		private void refreshCurrentCup()
		{
			// Math.Max covers the -1 index left by an empty list. With Count 0, 0 < 0 fails and
			// nothing is shown.
			if (global::System.Math.Max(this.m_indexOfCupToShow, 0) < this.m_startParameter.cupsToDisplay.Count)
			{
				global::PlayerProfile.ClientSideOwnedCup ownedCup = this.m_startParameter.cupsToDisplay[this.m_indexOfCupToShow];
				this.m_view.cupToShow = ownedCup;
				this.m_view.setPager(this.m_indexOfCupToShow, this.m_startParameter.cupsToDisplay.Count);
				global::Model.CupsModel.CupDefinition cupDefinition = global::Model.GameContext.Get.cups.findCup(ownedCup);
				// If no definition is found, the view's cup and pager are already updated but the
				// renderer keeps its previous model.
				if (cupDefinition == null)
				{
					global::Log.Error("no cup definition returned!");
					return;
				}
				// The callback captures this cup and its definition, so materials and badges are
				// applied to the object the renderer creates for this request.
				this.m_renderer.changeCup(cupDefinition.assetBundle, cupDefinition.prefab, this.m_lastCupChangeAnimatedRight, new global::Gui.CupsRenderer.OnCreateObject(delegate(global::UnityEngine.GameObject go)
					{
						this.onCreateCupObject(go, ownedCup, cupDefinition);
						return;
					}
				));
			}
			return;
		}

		/// <summary>
		/// Called with the instantiated cup model. For each material slot and badge, it picks an
		/// entry by the cup's symbol, then loads assets from the cup's bundle under a fixed trophy
		/// folder.
		/// </summary>
		private void onCreateCupObject(global::UnityEngine.GameObject go, global::PlayerProfile.ClientSideOwnedCup ownedCup, global::Model.CupsModel.CupDefinition cupDefinition)
		{
			int materialIndex;
			materialIndex = 0;
			for (; materialIndex < cupDefinition.materials.Count; materialIndex = materialIndex + 1)
			{
				global::Model.CupsModel.CupDefinition.CupMaterials cupMaterials = cupDefinition.materials[materialIndex];
				string symbol = this.GetSymbolNameForDependencyType(cupMaterials.@type, ownedCup);
				string materialPath = default(string);
				// Tries the symbol computed from the cup first and falls back to the "default"
				// entry. If neither exists, this slot is logged and skipped.
				if (!cupMaterials.symbolToMaterialPaths.TryGetValue(symbol, out materialPath) && !cupMaterials.symbolToMaterialPaths.TryGetValue("default", out materialPath))
				{
					global::Log.Error("Cups there is no material path for symbol: " + symbol);
				}
				else
				{
					global::UnityEngine.GameObject meshObject = go.FindInChildren(cupMaterials.mesh, false);
					if (meshObject == null)
					{
						global::Log.Error("Cup has no mesh: " + cupMaterials.mesh);
					}
					else
					{
						// The configured path may omit the extension. It is normalised to end in
						// .mat and is then prefixed with the trophy folder.
						if (!materialPath.EndsWith(".mat"))
						{
							materialPath = materialPath + ".mat";
						}
						materialPath = "assets/gfx/items/trophys/" + materialPath;
						global::UnityEngine.Material material = global::BundlesManager.Get.getAssetBundle(cupDefinition.assetBundle).LoadAsset(materialPath, typeof(global::UnityEngine.Material)) as global::UnityEngine.Material;
						if (material == null)
						{
							global::Log.Error("bundle: " + cupDefinition.assetBundle + " has no material: " + materialPath + "\nassets:\n" + global::BundlesManager.Get.getAssetBundle(cupDefinition.assetBundle).GetAllAssetNamesAsOneString());
						}
						else
						{
							global::UnityEngine.MeshRenderer meshRenderer = meshObject.GetComponent<global::UnityEngine.MeshRenderer>();
							if (meshRenderer != null)
							{
								// A copy of the bundle material is assigned, so changes to this
								// renderer do not alter the shared asset.
								meshRenderer.material = global::UnityEngine.Object.Instantiate<global::UnityEngine.Material>(material);
							}
						}
					}
				}
			}
			int badgeIndex = 0;
			for (; badgeIndex < cupDefinition.badges.Count; badgeIndex = badgeIndex + 1)
			{
				global::Model.CupsModel.CupDefinition.CupBadge cupBadge = cupDefinition.badges[badgeIndex];
				global::UnityEngine.GameObject badgeObject = go.FindInChildren(cupBadge.mesh, false);
				if (badgeObject == null)
				{
					global::Log.Error("Cup has no mesh: " + cupBadge.mesh);
				}
				else
				{
					// Reading .material gives this renderer its own material instance, so the
					// textures set below affect only this badge.
					global::UnityEngine.Material badgeMaterial = badgeObject.GetComponent<global::UnityEngine.MeshRenderer>().material;
					string symbol = this.GetSymbolNameForDependencyType(cupBadge.@type, ownedCup);
					global::Model.CupsModel.CupDefinition.CupBadge.BadgeTextures badgeTextures = default(global::Model.CupsModel.CupDefinition.CupBadge.BadgeTextures);
					if (!cupBadge.symbolToTextures.TryGetValue(symbol, out badgeTextures) && !cupBadge.symbolToTextures.TryGetValue("default", out badgeTextures))
					{
						global::Log.Error("Cups there is no texture for symbol: " + symbol);
					}
					else
					{
						if (!string.IsNullOrEmpty(badgeTextures.diffuse))
						{
							string diffusePath = "assets/gfx/items/trophys/" + badgeTextures.diffuse + ".png";
							global::UnityEngine.Texture diffuseTexture = global::BundlesManager.Get.getAssetBundle(cupDefinition.assetBundle).LoadAsset(diffusePath, typeof(global::UnityEngine.Texture)) as global::UnityEngine.Texture;
							if (diffuseTexture == null)
							{
								global::UnityEngine.Debug.Log("Cups: can not find diffuse texture: " + badgeTextures.diffuse);
								// A missing diffuse texture skips the rest of this badge,
								// including its normal map.
								continue;
							}
							badgeMaterial.SetTexture("_MainTex", diffuseTexture);
						}
						if (!string.IsNullOrEmpty(badgeTextures.normal))
						{
							string normalPath = "assets/gfx/items/trophys/" + badgeTextures.normal + ".png";
							global::UnityEngine.Texture normalTexture = global::BundlesManager.Get.getAssetBundle(cupDefinition.assetBundle).LoadAsset(normalPath, typeof(global::UnityEngine.Texture)) as global::UnityEngine.Texture;
							if (normalTexture == null)
							{
								global::UnityEngine.Debug.Log("Cups: can not find normal texture: " + badgeTextures.normal);
							}
							else
							{
								badgeMaterial.SetTexture("_BumpMap", normalTexture);
							}
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// Converts the cup's data into the lookup key used by material and badge tables: a
		/// location id, a month number 1–12 or a week number from activeSince, a position, or the
		/// first species' name. Unknown types log an error and return an empty symbol.
		/// </summary>
		private string GetSymbolNameForDependencyType(global::ClientConnection.EnumTypes.ECupDependencyType type, global::PlayerProfile.ClientSideOwnedCup ownedCup)
		{
			if (type != global::ClientConnection.EnumTypes.ECupDependencyType.LOCATION)
			{
				if (type != global::ClientConnection.EnumTypes.ECupDependencyType.MONTH)
				{
					if (type != global::ClientConnection.EnumTypes.ECupDependencyType.POSITION)
					{
						if (type != global::ClientConnection.EnumTypes.ECupDependencyType.SPECIES)
						{
							if (type != global::ClientConnection.EnumTypes.ECupDependencyType.WEEK)
							{
								global::Log.Error("unknown symbol type!");
								return string.Empty;
							}
							else
							{
								return global::BasicTypes.TimeStamp.getDateTime(ownedCup.activeSince).getWeekNumber().ToString();
							}
						}
						else
						{
							// Uses only the first entry of species, so the list must not be empty
							// for species-dependent cups.
							return ownedCup.species[0].Name;
						}
					}
					else
					{
						return ownedCup.position.ToString();
					}
				}
				else
				{
					return global::BasicTypes.TimeStamp.getDateTime(ownedCup.activeSince).Month.ToString();
				}
			}
			else
			{
				return ownedCup.location.Xmlid;
			}
		}

		/// <summary>
		/// Tallies positions separately for the four championship/ranking and location/species
		/// combinations. Cups of any other type are not counted.
		/// </summary>
		private void refreshCupCounters()
		{
			global::Gui.ViewCupsAlbum.CupsCounters championshipLocationCounters = new global::Gui.ViewCupsAlbum.CupsCounters();
			global::Gui.ViewCupsAlbum.CupsCounters rankingLocationCounters = new global::Gui.ViewCupsAlbum.CupsCounters();
			global::Gui.ViewCupsAlbum.CupsCounters championshipSpeciesCounters = new global::Gui.ViewCupsAlbum.CupsCounters();
			global::Gui.ViewCupsAlbum.CupsCounters rankingSpeciesCounters = new global::Gui.ViewCupsAlbum.CupsCounters();
			int cupIndex;
			cupIndex = 0;
			for (; cupIndex < this.m_startParameter.cupsToDisplay.Count; cupIndex = cupIndex + 1)
			{
				switch (this.m_startParameter.cupsToDisplay[cupIndex].@type)
				{
					case global::ClientConnection.EnumTypes.ECupType.CHAMPIONSHIP_LOCATION:
						{
							championshipLocationCounters.addPosition(this.m_startParameter.cupsToDisplay[cupIndex].position);
							break;
						}
					case global::ClientConnection.EnumTypes.ECupType.CHAMPIONSHIP_SPECIES:
						{
							championshipSpeciesCounters.addPosition(this.m_startParameter.cupsToDisplay[cupIndex].position);
							break;
						}
					case global::ClientConnection.EnumTypes.ECupType.RANKING_LOCATION:
						{
							rankingLocationCounters.addPosition(this.m_startParameter.cupsToDisplay[cupIndex].position);
							break;
						}
					case global::ClientConnection.EnumTypes.ECupType.RANKING_SPECIES:
						{
							rankingSpeciesCounters.addPosition(this.m_startParameter.cupsToDisplay[cupIndex].position);
							break;
						}
				}
			}
			this.m_view.countersChampionshipLocation = championshipLocationCounters;
			this.m_view.countersChampionshipSpecies = championshipSpeciesCounters;
			this.m_view.countersRankingLocation = rankingLocationCounters;
			this.m_view.countersRankingSpecies = rankingSpeciesCounters;
			return;
		}

		public override void update()
		{
			base.update();
			global::UnityEngine.Rect screenRect = default(global::UnityEngine.Rect);
			screenRect = new global::UnityEngine.Rect(0f, 0f, global::UnityEngine.Screen.width, global::UnityEngine.Screen.height);
			// The renderer receives the drag collected since the last frame, and the value is then
			// cleared so the same movement is never applied twice.
			this.m_renderer.update(screenRect, this.m_view.isBeingDragged, this.m_dragDelta);
			this.m_dragDelta = new global::UnityEngine.Vector2(0f, 0f);
			return;
		}

		public override void finish()
		{
			// hideUI runs first while the view and widget still exist; base.finish is called last,
			// after every resource is disposed.
			this.hideUI();
			this.m_view.dispose();
			this.m_view = null;
			this.m_renderer.dispose();
			this.m_renderer = null;
			this.m_widget.dispose();
			this.m_widget = null;
			base.finish();
			return;
		}

		public override void freeze()
		{
			// The renderer is disposed but the reference is kept, so unfreeze can call start on
			// the same object.
			this.m_renderer.dispose();
			this.hideUI();
			base.freeze();
			return;
		}

		public override void unfreeze()
		{
			base.unfreeze();
			this.showUI();
			this.m_renderer.start();
			// refreshUI after restarting the renderer reloads the current cup model and the
			// counters.
			this.refreshUI();
			ViewFallbackBackground.get.hideBackground();
			// hideUI sets the paused time scale to 0 and showUI does not restore it, so each path
			// that shows the screen sets it back to 1.
			global::LetsHuntGUI.Get.pausedTimeScale = 1f;
			return;
		}

		public override void hide()
		{
			base.hide();
			this.hideUI();
			return;
		}

		public override void unhide()
		{
			this.showUI();
			global::LetsHuntGUI.Get.pausedTimeScale = 1f;
			base.unhide();
			return;
		}

		private void showUI()
		{
			this.m_view.visible = true;
			// The widget is shown only when the list and profile are requested, so unhide and
			// unfreeze keep the visibility chosen in buildUI.
			this.m_widget.visible = this.m_startParameter.showListAndProfile;
			return;
		}

		private void hideUI()
		{
			global::LetsHuntGUI.Get.pausedTimeScale = 0f;
			this.m_view.visible = false;
			this.m_widget.visible = false;
			return;
		}

		private void closeWindow()
		{
			// Both the return and continue buttons end here, leaving this state the same way.
			this.popCurrentState(false);
			return;
		}

		protected override void onClickReturn()
		{
			this.closeWindow();
		}

		protected override void onClickContinue()
		{
			this.closeWindow();
		}
	}
}
