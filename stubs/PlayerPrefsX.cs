// Replacement for the PlayerPrefsX helper script: booleans kept in PlayerPrefs as an int.
using UnityEngine;

public class PlayerPrefsX
{
	public static bool GetBool( string name )
	{
		return PlayerPrefs.GetInt( name ) == 1;
	}

	public static void SetBool( string name, bool value )
	{
		PlayerPrefs.SetInt( name, value ? 1 : 0 );
	}
}
