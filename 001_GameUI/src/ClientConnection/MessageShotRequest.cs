/*
 * Reports a batch of animal hits together with the average frame rate and handles the shot reply.
 * The handler applies any mission state in the reply, parses the wallet, and then tells the
 * success listener which hit animals were missing from the reply's hunted list.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using GameStates;
using Missions;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageShotRequest : MessageQuery<ShotRequest, ShotResponse>
    {
        public delegate void OnSuccess(ShotResponse response, List<ShotRequest.AnimalHit> animalsShotButStillAlive);
        public static OnSuccess m_successListener = null;

        public MessageShotRequest(List<ShotRequest.AnimalHit> hits, OnSuccess successListener) : base(EMessageCode.ShotRequest, EMessageCode.ShotResponse)
        {
            m_successListener = successListener;
            m_data = new ShotRequest()
            {
                hits = hits.ToArray(),
                averageFps = AbstractPlayLocationState.averageFps
            };
        }

        /// <summary>
        /// A linear search by id; a null list counts as containing nothing.
        /// </summary>
        private static bool huntedAnimalsContain(HuntedAnimalWithIdMessage[] list, int animalId)
        {
            if (list != null)
            {
                foreach (HuntedAnimalWithIdMessage huntedAnimalWithIdMessage in list)
                {
                    if (huntedAnimalWithIdMessage.id == animalId)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void HandleExpectedResponse(ShotResponse msg)
        {
            // Mission state is applied, and the location event dispatched, only when the reply
            // carries mission state.
            if (msg.missionsStateMessage != null)
            {
                msg.missionsStateMessage.ToModel();
                GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged());
            }

            ParsePlayerResponse.parsePlayerWallet(msg.wallet);

            if (m_successListener != null)
            {
                // Built from m_data.hits, the hits this request sent, and only when a listener is
                // set. For example, hits on spawned animals 3 and 7 with hunted ids {7} leave only
                // the hit on 3, while a null hunted list keeps every hit.
                List<ShotRequest.AnimalHit> animalHitsWithoutKill = new List<ShotRequest.AnimalHit>();
                foreach (ShotRequest.AnimalHit hit in m_data.hits)
                {
                    int spawnedAnimalId = hit.idSpawnedAnimal;
                    if (!huntedAnimalsContain(msg.huntedAnimals, spawnedAnimalId))
                    {
                        animalHitsWithoutKill.Add(hit);
                    }
                }

                m_successListener(msg, animalHitsWithoutKill);
            }
        }
    }
}
