/*
 * Spawns one animal. The request names the animal's id, and the animal in the reply is turned into
 * an AnimalBehaviour using the spawn parameters stored at construction. With the server disabled,
 * a fake reply from LocalAnimalSpawner is handled inside the constructor.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Animals;
using LocalGame;

namespace ClientConnection
{
    public class MessageSpawnAnimal : MessageQuery<SpawnAnimalRequest, SpawnAnimalResponse>
    {
        public delegate void OnSpawnAnimalSuccess(AnimalBehaviour behaviour);
        private SpawnParameters m_spawnParameters;
        private OnSpawnAnimalSuccess m_callback_on_success;
        /// <summary>
        /// When set, the spawned behaviour is also stored in Player.Get.DebugHeldAnimal.
        /// </summary>
        private bool m_holdSpawnedAnimal;

        public MessageSpawnAnimal(Animals.Animal animal, SpawnParameters parameters, OnSpawnAnimalSuccess callback_on_success = null, bool holdAnimal = false) : base(EMessageCode.SpawnAnimalRequest, EMessageCode.SpawnAnimalResponse)
        {
            m_spawnParameters = parameters;
            m_callback_on_success = callback_on_success;
            m_holdSpawnedAnimal = holdAnimal;

            m_data = new SpawnAnimalRequest
            {
                idAnimal = animal.Id
            };

            // The parameters, the callback and the hold flag are assigned above this point because
            // the local path calls the handler before the constructor returns.
            if (StartGame.Get.disableServer)
            {
                SpawnAnimalResponse response = new SpawnAnimalResponse()
                {
                    animal = LocalAnimalSpawner.FakeAnimalRef(animal.Id)
                };

                HandleExpectedResponse(response);
            }
        }

        protected override void HandleExpectedResponse(SpawnAnimalResponse msg)
        {
            AnimalBehaviour behaviour = AnimalBehaviour.Spawn(msg.animal, m_spawnParameters);
            // If Spawn returns null, neither the callback nor the held-animal assignment happens.
            if (behaviour != null)
            {
                if (m_callback_on_success != null)
                { 
                    m_callback_on_success(behaviour);
                }

                if (m_holdSpawnedAnimal)
                {
                    Player.Get.DebugHeldAnimal = behaviour;
                }
            }
        }
    }
}
