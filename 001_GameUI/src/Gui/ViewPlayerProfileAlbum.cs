/*
 * Shows the viewed player's hunting album as a horizontally snapping scroll with one page per
 * region, built in region order. The constructor creates the hidden region pages and asks the
 * server for the album. onAlbumResponse then hands every requested species and its best score to
 * each page and shows the points total. The navigation buttons, the scroll callback and the
 * visible setter keep m_regionIdx, the caption and a region-change event in step. Species queued
 * in shieldedAnimals are held back from getting their badge, then animated in one by one from
 * update: each shield flies to its slot before the badge is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using Locations;
using Model;
using PlayerProfile;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;

namespace Gui
{
  public class ViewPlayerProfileAlbum : ViewBase<ViewConnectorPlayerProfileAlbum>
  {
    public ViewPlayerProfileAlbum.OnUserAction onUserAction;
    private int m_regionIdx;
    private ViewAlbumAnimalSlot[] animalsSlots;
    private bool scrollInitialized;
    private ClientSidePlayerProfileResponse m_playerProfile;
    private bool m_allRegionsShown;
    private List<Animals.Species> m_speciesPointsRequested;
    /// <summary>
    /// Species whose badge is still to be animated in; an entry is removed as each shield animation
    /// ends.
    /// </summary>
    private Dictionary<Animals.Species, HuntingInfo.HuntedAnimalForSummary> m_shieldedAnimals = new Dictionary<Animals.Species, HuntingInfo.HuntedAnimalForSummary>();
    private List<ViewPlayerRegionAlbum> m_regions = new List<ViewPlayerRegionAlbum>();
    /// <summary>
    /// True from the start of the first shield animation until the queue empties; update does
    /// nothing while it is set.
    /// </summary>
    private bool m_shieldAnimating;
    /// <summary>
    /// Counts update calls before the first shield animation starts.
    /// </summary>
    private int m_counter;
    private Animals.Species m_currentSpecies;
    private ViewAlbumAnimalSlot m_currentAnimalSlot;

    public ViewPlayerProfileAlbum(string prefabPath, Transform parentTransform, ClientSidePlayerProfileResponse playerProfile, PlayerAlbumResponse playerDataFromServer = null)
      : base(prefabPath, GuiUtils.SortLayer.MAIN, parentTransform)
    {
      this.m_playerProfile = playerProfile;
      this.initializeRegions();
      // At this point the dictionary is still the empty one from the field initializer, so the
      // shield overlay starts hidden until runNextShieldAnimation shows it.
      if (this.m_shieldedAnimals == null || this.m_shieldedAnimals.Count == 0)
        this.connector.shieldManager.mainGameObject.SetActive(false);
      this.sendAlbumRequest(this.m_playerProfile.player.PortalId);
    }

    public Dictionary<Animals.Species, HuntingInfo.HuntedAnimalForSummary> shieldedAnimals
    {
      get
      {
        return this.m_shieldedAnimals;
      }
      set
      {
        // Null or empty input is ignored, so an earlier queue is kept rather than cleared.
        if (value == null || value.Count <= 0)
          return;
        this.m_shieldedAnimals = value;
      }
    }

    private void initializeRegions()
    {
      // Pages are created in ascending order, so an index into m_regions matches the scroll screen
      // with the same index. Each page starts hidden and is shown once it is visited or by
      // showAllRegions.
      foreach (Region region in Region.Dictionary.Values.OrderBy<Region, int>(x => x.order))
      {
        ViewPlayerRegionAlbum viewPlayerRegionAlbum = new ViewPlayerRegionAlbum(region, this.connector.scrollContent.transform);
        viewPlayerRegionAlbum.visible = false;
        this.m_regions.Add(viewPlayerRegionAlbum);
      }
    }

    public override bool visible
    {
      // Only the setter is overridden; showing the view announces the region currently scrolled
      // to.
      set
      {
        base.visible = value;
        if (!value)
          return;
        GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion(this.m_regions[this.m_regionIdx].region, false));
      }
    }

    public void setInitialRegion(Region region)
    {
      // Without a region the scroll starts at the first page and every page is made visible at
      // once.
      if (region == null)
      {
        this.initializeScroll(0);
        this.showAllRegions();
      }
      else
      {
        // Regions are matched by Id. If none matches, initializeScroll is not called, so the
        // buttons get no listeners and the region events stay off.
        for (int index = 0; index < this.m_regions.Count; ++index)
        {
          if (this.m_regions[index].region.Id == region.Id)
          {
            this.initializeScroll(index);
            break;
          }
        }
      }
    }

    private void initializeScroll(int defaultRegionIndex = 0)
    {
      // The screen count comes from the same dictionary that built m_regions, so both counts
      // agree.
      this.connector.scroll.screens = Region.Dictionary.Values.Count;
      this.connector.scroll.refresh();
      // The callback is set before jumping to the start page, and scrollInitialized only turns
      // true at the end. A region change raised during this setup therefore updates the caption
      // and buttons without dispatching the region event.
      this.connector.scroll.onTargetChanged = new SnappingScroll.OnTargetChanged(this.onRegionChange);
      this.connector.scroll.jumpToTargetH(defaultRegionIndex);
      this.connector.scroll.targetReached();
      this.connector.previousBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickPrevious));
      this.connector.nextBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.onClickNext));
      this.scrollInitialized = true;
    }

    private void showAllRegions()
    {
      if (this.m_allRegionsShown)
        return;
      for (int index = 0; index < this.m_regions.Count; ++index)
        this.m_regions[index].visible = true;
      this.m_allRegionsShown = true;
    }

    private void onRegionChange(int idx)
    {
      // Pages become visible as they are reached, so unvisited pages stay hidden until
      // showAllRegions runs.
      this.m_regionIdx = idx;
      this.m_regions[this.m_regionIdx].visible = true;
      if (this.scrollInitialized)
        GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion(this.m_regions[idx].region, false));
      this.connector.regionsText.text = this.m_regions[idx].region.Name;
      this.refreshButtons();
      Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.GUI_SWIPE, CommonSoundConfigsHelper.GetConfigForSwipeSound());
    }

    public void sendAlbumRequest(string portalId)
    {
      // The species list is kept because the response scores carry no species; they are matched to
      // it by index.
      PlayerAlbumHelper.RequestData requestData = PlayerAlbumHelper.createRequestData(portalId);
      this.m_speciesPointsRequested = requestData.speciesPointsRequested;
      Network.AskQuery(new MessagePlayerAlbumRequest(requestData.request, new MessagePlayerAlbumRequest.OnResponse(this.onAlbumResponse)));
    }

    private void onAlbumResponse(PlayerAlbumResponse response)
    {
      // A reply that arrives after the connector is gone is dropped.
      if (this.connector == null)
        return;
      // On a count mismatch the whole reply is dropped with a warning, since the index pairing
      // with the requested species would not hold.
      if (response.scores == null || response.scores.Length != (long) this.m_speciesPointsRequested.Count)
        Log.Warning(string.Concat(new object[5]
        {
          "Asked for ",
          this.m_speciesPointsRequested.Count,
          ", got ",
          response.scores == null ? 0 : response.scores.Length,
          " for album..."
        }));
      else {
        float result = 0.0f;
        for (int index = 0; index < response.scores.Length; ++index) {
          PositionScore score = response.scores[index];
          HuntedAnimalInfoAndBadge animal = null;
          // A null score, or one without a hunted animal, leaves animal null and adds no points;
          // the null is still passed to the pages for that species.
          if (score != null && score.hunted != null) {
            HuntingInfo.HuntedAnimalInfo info = HuntingInfo.HuntedAnimalInfo.fromBackend(score.hunted);
            // Position 1 earns the BEST_EVER badge; any other position gets no badge.
            animal = new HuntedAnimalInfoAndBadge() {
              hunted = info,
              badge = score.position == 1U ? new Animals.EBadge?(Animals.EBadge.BEST_EVER) : new Animals.EBadge?()
            };
            // Example: points of 12.5 and 7.25 on two scores sum to 19.75, which is shown with the
            // "0.00" pattern.
            result += info.points;
          }
          Animals.Species species = this.m_speciesPointsRequested[index];
          // Every page receives every species.
          foreach (ViewPlayerRegionAlbum region in this.m_regions) {
            bool receiveBadge = true;
            // A species waiting in the shield queue gets its entry without the badge;
            // onShieldAnimationFinish refreshes that slot's badge later.
            if (this.m_shieldedAnimals != null && this.m_shieldedAnimals.ContainsKey(species))
              receiveBadge = false;
            region.receivedSpecies(species, animal, receiveBadge);
          }
        }
        this.connector.pointsText.text = result.formatPts("0.00");
      }
    }

    public void update()
    {
      // Example of the delay: the counter climbs from 0 to 11 over eleven calls, so the twelfth
      // call with a non-empty queue starts the animation. Later entries follow straight from
      // onShieldAnimationFinish.
      if (this.m_shieldAnimating || this.m_shieldedAnimals.Count <= 0)
        return;
      if (this.m_counter > 10)
      {
        this.runNextShieldAnimation();
        this.m_counter = 0;
      }
      else
        ++this.m_counter;
    }

    private void runNextShieldAnimation()
    {
      this.m_shieldAnimating = true;
      this.connector.shieldManager.mainGameObject.SetActive(true);
      // First takes whichever entry the dictionary enumerates first, so the queue has no defined
      // order.
      KeyValuePair<Animals.Species, HuntingInfo.HuntedAnimalForSummary> keyValuePair = this.m_shieldedAnimals.First<KeyValuePair<Animals.Species, HuntingInfo.HuntedAnimalForSummary>>();
      // The species comes from the entry's value, and onShieldAnimationFinish removes by this
      // species. It has to equal the entry's key for the queue to shrink.
      this.m_currentSpecies = keyValuePair.Value.description.animal.Species;
      this.connector.shieldManager.setShield(keyValuePair.Value.description.medal);
      this.connector.shieldManager.animator.SetTrigger("Enter");
      this.moveShieldToDestination();
    }

    private void moveShieldToDestination()
    {
      // The target slot is looked up on the page at m_regionIdx, the page currently scrolled to.
      this.m_currentAnimalSlot = this.m_regions[this.m_regionIdx].getAnimalSlotForAnimalSpecies(this.m_currentSpecies);
      Vector2 shieldContainerGlobalPosition = this.m_currentAnimalSlot.getShieldContainerGlobalPosition();
      // The finish callback is set before the move starts, so it is in place when the mover
      // reports arrival.
      this.connector.shieldManager.toTargetMover.onMovingFinished = new ToTargetMover.OnMovingFinished(this.movingFinished);
      this.connector.shieldManager.toTargetMover.moveToTarget(shieldContainerGlobalPosition, null);
    }

    private void movingFinished()
    {
      // The start callback for the "Finish" state is registered before "Place" is triggered, so
      // reaching that state ends this animation step.
      AnimationsHelper.addAnimationStartCallback(this.connector.shieldManager.animator, "Finish", new BasicAnimationController.OnAnimationStart(this.placeAnimationFinished));
      this.connector.shieldManager.animator.SetTrigger("Place");
    }

    private void placeAnimationFinished()
    {
      this.connector.shieldManager.toTargetMover.reset();
      this.onShieldAnimationFinish();
    }

    private void onShieldAnimationFinish()
    {
      this.m_currentAnimalSlot.refreshBadge();
      // Removing the species before the count check makes the next runNextShieldAnimation pick a
      // different entry. When the queue is empty, the flag clears and update may resume polling.
      this.m_shieldedAnimals.Remove(this.m_currentSpecies);
      if (this.m_shieldedAnimals.Count > 0)
      {
        this.runNextShieldAnimation();
      }
      else
      {
        this.m_shieldAnimating = false;
        this.connector.shieldManager.mainGameObject.SetActive(false);
      }
    }

    private void onClickPrevious()
    {
      if (this.m_regionIdx <= 0)
        return;
      // The index changes here first. onRegionChange then repeats the same bookkeeping, and
      // showAllRegions reveals every page after the first manual move.
      --this.m_regionIdx;
      this.connector.scroll.goToTargetH(this.m_regionIdx);
      this.refreshButtons();
      this.onRegionChange(this.m_regionIdx);
      this.showAllRegions();
    }

    private void onClickNext()
    {
      if (this.m_regionIdx + 1 >= this.m_regions.Count)
        return;
      ++this.m_regionIdx;
      this.connector.scroll.goToTargetH(this.m_regionIdx);
      this.refreshButtons();
      this.onRegionChange(this.m_regionIdx);
      this.showAllRegions();
    }

    private void refreshButtons()
    {
      // Example with five regions: index 0 hides previous, index 4 hides next, and a single region
      // hides both.
      this.connector.previousBtn.gameObject.SetActive(this.m_regionIdx > 0);
      this.connector.nextBtn.gameObject.SetActive(this.m_regionIdx < this.m_regions.Count - 1);
    }

    public delegate void OnUserAction(ViewPlayerProfileAlbum.UserAction action);

    public class UserAction
    {
      public ViewPlayerProfileAlbum.UserAction.EAction action;

      public enum EAction
      {
      }
    }
  }
}
