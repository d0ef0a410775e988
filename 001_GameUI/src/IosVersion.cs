//iOS Version code
public static class IosVersion
{
	/// <summary>
	/// Being static readonly rather than const, other assemblies read this at run time instead of
	/// compiling in a copy.
	/// </summary>
	public static readonly int versionCode = 138;
}
