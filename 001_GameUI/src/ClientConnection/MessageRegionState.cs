/*
 * Fetches one region's state and applies it to the model. This covers region-wide values (airport
 * lock, free-hunt backpack, weapon-to-perk links, licence level and points) and, for each listed
 * location, its state, adventure, mission and challenge. The static helpers are shared, since
 * MessageMapStateRequest feeds every region of a map reply through applyRegionStateToLocations.
 * Every applied location is collected into a dictionary that travels with one location-changed
 * event, and the optional callback runs only after that event. Offline, an empty reply changes
 * nothing but still dispatches an event with no locations.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using ClientConnection.Extensions;
using Model;

namespace ClientConnection
{
	public class MessageRegionState : MessageQuery<RegionStateRequest, RegionStateResponse>
    {
        public delegate void OnResponse();

        #region Protected interface

        private Locations.Region m_region;
        private OnResponse m_callback;

        public MessageRegionState(Locations.Region region, OnResponse callback = null) : 
			base(EnumTypes.EMessageCode.RegionStateRequest, EnumTypes.EMessageCode.RegionStateResponse)
		{
			m_region = region;
			m_data = new RegionStateRequest {
				id = m_region.Id
			};
            m_callback = callback;            

			// Offline mode answers here, so the callback runs before the constructor returns.
			if(StartGame.Get.disableServer)
			{
				var response = new RegionStateResponse();
				HandleExpectedResponse(response);
			}
		}

		override protected void HandleExpectedResponse(ClientConnection.RegionStateResponse msg)
		{
			ObjectDumper.log(msg);
            handleResponse(msg);

            if(m_callback != null)
            {
                m_callback();
            }
        }

        /// <summary>
        /// This is public so a region reply can be applied without an instance; it builds a fresh
        /// change map on each call.
        /// </summary>
        static public void handleResponse(ClientConnection.RegionStateResponse msg)
        {
			Dictionary<int, Locations.Location> changedLocations = new Dictionary<int, Locations.Location>();
            applyRegionStateToLocations(msg, changedLocations);
			
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged() { m_changedLocations = changedLocations });
        }

        static public void updateAttachedPerks(RegionStateResponse.AttachedPerks[] attachedPerksList, Locations.Region region)
        {
            // Both maps are cleared first, so they mirror exactly the reply's list; a null list
            // leaves the region with no attached perks.
            region.weaponId2PerkIds.Clear();
            region.perkId2weaponId.Clear();
            if (attachedPerksList != null)
            {
                foreach (var attachedPerks in attachedPerksList)
                {
                    region.weaponId2PerkIds.Add(attachedPerks.weaponId, attachedPerks.perkIds);
                    foreach (var perkId in attachedPerks.perkIds)
                    {
						// Perk ids of 0 or below stay in the weapon's list but get no reverse
						// entry.
						if(perkId>0)
						{
		                    region.perkId2weaponId.Add(perkId, attachedPerks.weaponId);
						}
                    }
                }
            }
        }

		static public void updateLicenceState(RegionStateResponse.LicenceState licenceState)
		{
			if(licenceState != null)
			{
				var state = Licence.LicenceManager.Get.states[licenceState.id];
				state.level = licenceState.level;
				state.points = licenceState.points;
			}
		}

        static public void applyRegionStateToLocations(RegionStateResponse msg, Dictionary<int, Locations.Location> changedLocations)
        {
            // Region-level fields are touched only when the reply lists at least one location; an
            // empty or null list leaves the region as it was.
            if (msg.locations != null && msg.locations.Length > 0)
            {
                Locations.Region region = Locations.Region.Dictionary[msg.regionId];
                region.airportLocked = msg.airportLocked;
                // A new backpack replaces the old one instead of being refilled, so nothing from
                // the previous backpack carries over.
                region.freeHuntBackpack = new Items.Backpack();
                region.freeHuntBackpack.fromServer(msg.freeHuntBackpack);
                updateAttachedPerks(msg.attachedPerks, region);
                updateLicenceState(msg.licenceState);

                for(int i=0; i<msg.locations.Length; i++)
                {
                    var locationMsg = msg.locations[i];
                    var loc = Locations.Location.Dictionary[locationMsg.idLocation];
                    loc.state.fromServer(locationMsg);
                    if(loc.adventure != null)
                    {
                        loc.adventure.updateFromServer(locationMsg.adventureState);
                    }
                    if(locationMsg.locationMission != null)
                    {
                        locationMsg.locationMission.ToModel();
                    }
                    if(locationMsg.challenge != null)
                    {
                        // A location with no challenge in the reply keeps its current challenge
                        // state; only a new challenge replaces the old one and disposes it.
                        Locations.ChallengeState oldChallengeState = loc.state.challengeState;
                        if(oldChallengeState != null)
                        {
                            oldChallengeState.dispose();
                        }

                        loc.state.challengeState = new Locations.ChallengeState(locationMsg.challenge);
                    }

                    // Dictionary.Add throws on a repeated id, so a location may appear only once
                    // per change map.
                    changedLocations.Add(locationMsg.idLocation, loc);
                }                
            }
        }
        #endregion
    }
}
