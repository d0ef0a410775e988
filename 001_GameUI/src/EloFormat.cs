/// <summary>
/// Formats ratings and rating changes as rounded whole numbers, e.g. "1524".
/// </summary>
public static class EloFormat 
{
	public static string eloToString( float elo )
	{
        return elo.ToString("F0");
	}

	public static string eloDeltaToString( float eloDelta )
	{
        return eloDelta.ToString("F0");
	}
	
}
