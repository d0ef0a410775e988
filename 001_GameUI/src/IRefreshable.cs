/// <summary>
/// Contract for objects whose content can be refreshed with no arguments.
/// </summary>
public interface IRefreshable
{
	void RefreshContent();
}
