using System;

namespace PHU_MenuConnect
{
	/// <summary>
	/// Unit configuration: the cabinet model (systemConfig 0..7: MHCFA22-BK, MHCFA23-BK,
	/// MHCFA24-BK, MHCFA34-BK, MHCFA44-BK, MHCFA52-BK, MHCFA54-BK, MHCFA42-BK) and the
	/// temperature unit shown (tempUnit 0 = °F, 1 = °C).
	/// </summary>
	public class PHU_Configuration
	{
		public byte tempUnit;
		public byte systemConfig;
	}
}
