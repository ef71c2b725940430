using System;

namespace PHU_MenuConnect
{
	/// <summary>
	/// The setpoint of one zone in tenths of °F (2250 = 225.0°F); 0 is OFF.
	/// </summary>
	public class PHU_Recipe
	{
		public short zoneTemp;
	}
}
