using System;

namespace PHU_MenuConnect
{
	/// <summary>
	/// One day part: a recipe (setpoint) per zone, ten zones for the largest model.
	/// </summary>
	public class PHU_DayPart
	{
		public PHU_Recipe[] recipes;
	}
}
