/*
 * Asks the server to spawn animals at a spawn point. It then updates which spawn points the active
 * location's mission has active and passes the spawned animals to an optional callback. With the
 * server disabled, a reply of five fake animals is built and handled inside the constructor.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Locations;
using LocalGame;

namespace ClientConnection
{
    public class MessageSpawnRequest : MessageQuery<SpawnRequest, SpawnResponse>
    {
        public delegate void OnSpawnSucceed(SpawnedAnimal[] spawnedAnimals);
        private OnSpawnSucceed m_callbackOnSucceed = null;

        public MessageSpawnRequest(SpawnPoint spawnPoint, OnSpawnSucceed callbackOnSucceed) : base(EMessageCode.SpawnRequest, EMessageCode.SpawnResponse)
        {
            m_callbackOnSucceed = callbackOnSucceed;

            m_data = new SpawnRequest()
            {
                idSpawnPoint = spawnPoint.Id,
            };

            if (StartGame.Get.disableServer)
            {
                // Five fake animal refs fill indexes 0 to 4, each from
                // LocalAnimalSpawner.FakeAnimalRef.
                const uint max_animals = 5;
                SpawnedAnimal[] spawnedAnimals = new SpawnedAnimal[max_animals];
                for (int i = 0; i < max_animals; ++i)
                {
                    spawnedAnimals[i] = LocalAnimalSpawner.FakeAnimalRef() ;
                }

                SpawnResponse response = new SpawnResponse()
                {
                    spawn = new SingleSpawnMessage() 
                    {
                        animals = spawnedAnimals,
                    },
                };

                HandleExpectedResponse(response);
            }
        }

        protected override void HandleExpectedResponse(SpawnResponse msg)
        {
            // Spawn point ids are applied only when a location is active, and the callback runs
            // either way. The fake reply leaves nowActiveSpawnPointsIds at its default.
            if (ActiveLocation.Get != null)
            {
                ActiveLocation.Get.Location.mission.setNowActiveSpawnPoints(msg.nowActiveSpawnPointsIds);
            }

            if (m_callbackOnSucceed != null)
            {
                m_callbackOnSucceed(msg.spawn.animals);
            }
        }
    }
}
