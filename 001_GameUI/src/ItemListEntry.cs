/// <summary>
/// Extends ITypedRefreshable&lt;T&gt; with a read-only ConstantWidth property.
/// </summary>
public interface ItemListEntry<T> : ITypedRefreshable<T>
{
	float ConstantWidth { get; }
}
