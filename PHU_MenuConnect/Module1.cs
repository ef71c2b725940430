using System;

// Module1 members used only by the MHCFA holding cabinet part (folder 002).
internal partial class Module1
{
	// Tenths of °F to tenths of °C: 2250 (225.0°F) gives 1072 (107.2°C).
	internal static short UTILITY_convertToCelsius(short fahrenheit)
	{
		return (short)(((fahrenheit - 320) * 5) / 9);
	}

	// Tenths of °C to tenths of °F: 1070 (107.0°C) gives 2246 (224.6°F).
	internal static short UTILITY_convertToFahrenheit(short celsius)
	{
		return (short)(((celsius * 9) / 5) + 320);
	}
}
