/// <summary>
/// Refresh contract that takes one argument of type T.
/// </summary>
public interface ITypedRefreshable<T>
{
	void RefreshContent(T param);
}
