/*
 * Finds or creates a root object named "SpawnedAnimals" and caches its transform. Unity's null
 * check on destroyed objects makes the next call rebuild the cache once that object is gone.
 */
using UnityEngine;

public class SpawnedAnimalsParent {
    private const string SPAWNED_ANIMALS_GO_NAME = "SpawnedAnimals";
	private static Transform m_singleton;

    public static Transform Get {
        get {
            if (m_singleton == null) {
                GameObject spawnedAnimals = GameObject.Find(SPAWNED_ANIMALS_GO_NAME);
                if (spawnedAnimals == null) {
                    spawnedAnimals = new GameObject(SPAWNED_ANIMALS_GO_NAME);
                }
                m_singleton = spawnedAnimals.transform;
            }
            return m_singleton;
        }
    }
}
