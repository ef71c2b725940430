/// <summary>
/// Display labels for three sound frequency choices, from 1 to 3 kHz.
/// </summary>
static class SoudFreqStrings
{
	public static string[] arszFreqText = new string[] 
	{ 
		"1 kHz", "2 kHz", "3 kHz" 
	};
}	
