using UnityEngine;

/// <summary>
/// A slot in a GUI prefab that holds an instance of another prefab. The instance is made under
/// the slot on Awake, or earlier when a connector asks for it first.
/// </summary>
public class InjectPrefab : MonoBehaviour
{
	public GameObject prefab;

	private GameObject m_injectedInstance;

	public GameObject injectedInstance
	{
		get
		{
			if (m_injectedInstance == null)
			{
				inject();
			}
			return m_injectedInstance;
		}
	}

	/// <summary>
	/// The component T on the injected instance.
	/// </summary>
	public T getComponentFromInstance<T>() where T : Component
	{
		return injectedInstance.GetComponent<T>();
	}

	void Awake()
	{
		if (m_injectedInstance == null)
		{
			inject();
		}
	}

	private void inject()
	{
		if (prefab == null)
		{
			Debug.LogWarning("InjectPrefab " + name + " has no prefab");
			return;
		}
		m_injectedInstance = Instantiate(prefab, transform, false);
		m_injectedInstance.name = prefab.name;
		m_injectedInstance.transform.localPosition = Vector3.zero;
		m_injectedInstance.transform.localRotation = Quaternion.identity;
		m_injectedInstance.transform.localScale = Vector3.one;
	}
}
