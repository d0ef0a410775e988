/// <summary>
/// Where an asset is found: asset m_asset in bundle m_bundle; with local graphics, under
/// Resources at m_localPath + m_localPrefix + m_asset. m_placeholder is the Resources folder of
/// the stand-in shown when the asset is missing, m_fallback another path tried before it.
/// Two paths are equal when all their fields are.
/// </summary>
[System.Serializable]
public class PathInAssetBundle : BasicTypes.IDeepCloneable<PathInAssetBundle>
{
	public string m_bundle = string.Empty;
	public string m_asset = string.Empty;
	public string m_localPath = string.Empty;
	public string m_localPrefix = string.Empty;
	public string m_placeholder = string.Empty;
	public PathInAssetBundle m_fallback;

	/// <summary>
	/// The Resources path of the asset when graphics are local.
	/// </summary>
	public string localResourcePath
	{
		get
		{
			return Utils.combinePath(m_localPath, Utils.combinePath(m_localPrefix, m_asset));
		}
	}

	/// <summary>
	/// The Resources path of the placeholder, or null when the path names none.
	/// </summary>
	public string placeholderResourcePath
	{
		get
		{
			if (string.IsNullOrEmpty(m_placeholder))
			{
				return null;
			}
			return Utils.combinePath(m_placeholder, m_asset);
		}
	}

	public PathInAssetBundle DeepClone()
	{
		var clone = (PathInAssetBundle)MemberwiseClone();
		if (m_fallback != null)
		{
			clone.m_fallback = m_fallback.DeepClone();
		}
		return clone;
	}

	object BasicTypes.IDeepCloneable.DeepClone()
	{
		return DeepClone();
	}

	public override bool Equals(object obj)
	{
		var other = obj as PathInAssetBundle;
		if (other == null)
		{
			return false;
		}
		return m_bundle == other.m_bundle && m_asset == other.m_asset && m_localPath == other.m_localPath
			&& m_localPrefix == other.m_localPrefix && m_placeholder == other.m_placeholder
			&& Equals(m_fallback, other.m_fallback);
	}

	public override int GetHashCode()
	{
		return System.HashCode.Combine(m_bundle, m_asset, m_localPath, m_localPrefix, m_placeholder);
	}

	public override string ToString()
	{
		return m_bundle + ":" + m_asset;
	}
}
