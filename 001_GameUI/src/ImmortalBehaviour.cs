/*
 * Registers its GameObject with ImmortalGameObjects on Awake and unregisters it on destroy.
 */
using UnityEngine;

public class ImmortalBehaviour : MonoBehaviour
{
    void Awake()
    {
        ImmortalGameObjects.Get.add(gameObject);
    }

    void OnDestroy()
    {
        ImmortalGameObjects.Get.remove(gameObject);
    }
}
