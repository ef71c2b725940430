using System.Windows.Forms;
using System.Data.OleDb;

	/// <summary>
	/// One auto-preheat setpoint, pairing a time with a temperature.
	/// </summary>
	public class APH_SETPOINT
	{
		public int time;
		public short temp;
	}
	// holds data for one auto-preheat
	/// <summary>
	/// Summary description for MC_AUTOPREHEATS.
	/// </summary>
	public class MC_AUTOPREHEATS
	{
		public APH_SETPOINT[] setpoint;
		public bool isEnabled;
	}
	/// <summary>
	/// Summary description for MC_PREHEATS.
	/// </summary>
	public class MC_PREHEATS
	{
		/// <summary>
		/// Held in an sbyte, so the count cannot exceed 127.
		/// </summary>
		public sbyte PreHeatCount;
		public short[] Settings;
		public string[,] Label;
	}

	// holds data for each font. it is used to parse data from .ini file of FontTable
	public class MC_FONT
	{
		public string LanguageName;		// English
		public string Language;			// 0
		public sbyte FontTableIndex;	// holds the index of font for labels in the font table.
		public sbyte CharWidth;			// contains the (maximum) character's width of the font
		public sbyte CharHeight;		// contains the (maximum) character's height of the font
	}
