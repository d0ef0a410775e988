/// <summary>
/// Contract with a parameterless Update method that returns nothing.
/// </summary>
public interface ITopUI
{
	void Update();
}
