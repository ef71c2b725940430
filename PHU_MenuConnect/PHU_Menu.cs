using System;

namespace PHU_MenuConnect
{
	/// <summary>
	/// The menu file of an MHCFA holding cabinet: its configuration and the setpoints of the
	/// three day parts.
	/// </summary>
	public class PHU_Menu
	{
		public PHU_Configuration config;
		public PHU_DayPart[] dayParts;
	}
}
