using System.Collections.Generic;
using System.Linq;

namespace ClientConnection
{
    /// <summary>
    /// Makes the spawned animals that the game without server (StartGame.disableServer) answers
    /// its spawn requests with: each gets a new spawned id, the animal asked for (or a random one
    /// of the loaded animals), a weight of its species' bronze medal, and a life that one hit of
    /// the local weapons (5000 and more damage) takes.
    /// </summary>
    public static class LocalAnimalSpawner
    {
        private const float LOCAL_LIFE = 5000f;

        private static int m_lastSpawnedId = 0;
        private static System.Random m_random = new System.Random();

        public static SpawnedAnimal FakeAnimalRef(int? animalId = null)
        {
            int idAnimal;
            if (animalId.HasValue)
            {
                idAnimal = animalId.Value;
            }
            else
            {
                List<int> ids = Animals.Animal.Dictionary.Keys.ToList();
                idAnimal = ids[m_random.Next(ids.Count)];
            }

            Animals.Animal animal;
            Animals.Animal.Dictionary.TryGetValue(idAnimal, out animal);

            return new SpawnedAnimal()
            {
                id = ++m_lastSpawnedId,
                idAnimal = idAnimal,
                weight = (animal != null && animal.Species != null) ? animal.Species.medalBronze : 0f,
                life = LOCAL_LIFE
            };
        }
    }
}
