using System;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

unsafe static partial class Module1
{

		/// <summary>
		/// Builds six space-separated three-digit fields from the high and low bytes of vmfw, cbrv
		/// and cvrv, in that order. For example vmfw 0x0207 gives "002 007". A byte is at most 255,
		/// so no field is ever longer than three digits.
		/// </summary>
		internal static string szFmAppCbrWriteHeader(_FM_COBRA_CBR_HEADER* stCbrHeader)
		{
			string szCbrString = null;

			// The high byte is zero-padded to three digits: below 10 it gets "00", from 10 to 99
			// it gets "0", and 100 or more needs no padding.
			if ((Convert.ToInt32((*stCbrHeader).vmfw >> 8)) < 10 && (Convert.ToInt32((*stCbrHeader).vmfw >> 8)) >= 0)
			{
				szCbrString = "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).vmfw >> 8)) >= 10 && (Convert.ToInt32((*stCbrHeader).vmfw >> 8)) < 100)
			{
				szCbrString = "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).vmfw >> 8);
			szCbrString = szCbrString + ' ';
			// The low byte, masked with 0xFF, is padded by the same rules, so 5 becomes "005" and
			// 42 becomes "042".
			if ((Convert.ToInt32((*stCbrHeader).vmfw & 0xFF)) < 10 && (Convert.ToInt32((*stCbrHeader).vmfw & 0xFF)) >= 0)
			{
				szCbrString = szCbrString + "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).vmfw & 0xFF)) >= 10 && (Convert.ToInt32((*stCbrHeader).vmfw & 0xFF)) < 100)
			{
				szCbrString = szCbrString + "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).vmfw & 0xFF);
			szCbrString = szCbrString + ' ';
			if ((Convert.ToInt32((*stCbrHeader).cbrv >> 8)) < 10 && (Convert.ToInt32((*stCbrHeader).cbrv >> 8)) >= 0)
			{
				szCbrString = szCbrString + "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).cbrv >> 8)) >= 10 && (Convert.ToInt32((*stCbrHeader).cbrv >> 8)) < 100)
			{
				szCbrString = szCbrString + "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).cbrv >> 8);
			szCbrString = szCbrString + ' ';
			if ((Convert.ToInt32((*stCbrHeader).cbrv & 0xFF)) < 10 && (Convert.ToInt32((*stCbrHeader).cbrv & 0xFF)) >= 0)
			{
				szCbrString = szCbrString + "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).cbrv & 0xFF)) >= 10 && (Convert.ToInt32((*stCbrHeader).cbrv & 0xFF)) < 100)
			{
				szCbrString = szCbrString + "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).cbrv & 0xFF);
			// The last field has no trailing space, so the string holds exactly five separators.
			szCbrString = szCbrString + ' ';
			if ((Convert.ToInt32((*stCbrHeader).cvrv >> 8)) < 10 && (Convert.ToInt32((*stCbrHeader).cvrv >> 8)) >= 0)
			{
				szCbrString = szCbrString + "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).cvrv >> 8)) >= 10 && (Convert.ToInt32((*stCbrHeader).cvrv >> 8)) < 100)
			{
				szCbrString = szCbrString + "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).cvrv >> 8);
			szCbrString = szCbrString + ' ';
			if ((Convert.ToInt32((*stCbrHeader).cvrv & 0xFF)) < 10 && (Convert.ToInt32((*stCbrHeader).cvrv & 0xFF)) >= 0)
			{
				szCbrString = szCbrString + "00";
			}
			else if ((Convert.ToInt32((*stCbrHeader).cvrv & 0xFF)) >= 10 && (Convert.ToInt32((*stCbrHeader).cvrv & 0xFF)) < 100)
			{
				szCbrString = szCbrString + "0";
			}
			szCbrString = szCbrString + Convert.ToString((*stCbrHeader).cvrv & 0xFF);

			return (szCbrString);
		}

		/****************************************************************************
	Function:
		string szFmAppCbrWriteProductMenu(FM_PRODUCT_MENU stProductMenu)
	Description:
		This function takes as a parameter a FM_PRODUCT_MENU struct. It then
		converts each data element in that struct to a string that lists the data
		element value and its index. The values of the data block are then
		appended to the file.
	Parameters:
		FM_PRODUCT_MENU stProductMenu		FM product menu
	Return Value:
		string pszCbrString					String that contains CBR menu data
	****************************************************************************/

		internal static string szFmAppCbrWriteProductMenu(FM_PRODUCT_MENU stProductMenu)
		{
			string szCbrString = null;
			int i;
			string szValue = null;

			// The menu string starts with the position id and a fixed "[6]" marker. Every data
			// block is appended after this prefix.
			szCbrString = Convert.ToString(stProductMenu.UiPosId);
			szCbrString = szCbrString + '[' + Convert.ToString((byte)6) + ']';

			//Loop through the products
			for (i = 0; i < 40; i++)
			{
				// A ProdId of 0xFF marks an unused slot, and no block is written for it. Only
				// defined products appear, so the tag 1 block that opens each product is the only
				// thing that separates one product from the next.
				if (0xFF != stProductMenu.Products[i].ProdId)
				{
					szValue = Convert.ToString(stProductMenu.Products[i].ProdId);
					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 1, -1, -1);

					szValue = stProductMenu.Products[i].LongName;
					// Tag 2 holds both names: index 0 is the long name and index 1 is the short
					// name.
					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 2, 0, -1);

					szValue = stProductMenu.Products[i].ShortName;
					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 2, 1, -1);

					szValue = Convert.ToString(stProductMenu.Products[i].FilterThreshold);
					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 3, -1, -1);

					szValue = Convert.ToString(stProductMenu.Products[i].InstantOnTime);
					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 4, -1, -1);

					szValue = Convert.ToString(stProductMenu.Products[i].HoldTime);

					szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 5, -1, -1);

					int s;

					// Tag 6 has one group per segment. The first index is the segment (0 to 4) and
					// the second index is the field: 0 for time, 1 for temperature, 2 for
					// sensitivity.
					for (s = 0; s < 5; s++)
					{
						szValue = Convert.ToString(stProductMenu.Products[i].Segments[s].CookTime);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 6, s, 0);

						szValue = Convert.ToString(stProductMenu.Products[i].Segments[s].CookTemp);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 6, s, 1);

						szValue = Convert.ToString(stProductMenu.Products[i].Segments[s].Sensitivity);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 6, s, 2);
					}
					for (s = 0; s < 3; s++)
					{
						szValue = Convert.ToString(stProductMenu.Products[i].Alerts[s].TextId);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 7, s, 0);

						szValue = Convert.ToString(stProductMenu.Products[i].Alerts[s].Time);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 7, s, 1);

						// Any tone of 6 or above is written as 0, so the output only carries tones
						// 0 to 5. The reset also changes the caller's menu record.
						if (6 <= stProductMenu.Products[i].Alerts[s].Tone)
						{
							stProductMenu.Products[i].Alerts[s].Tone = 0;
						}
						szValue = Convert.ToString(stProductMenu.Products[i].Alerts[s].Tone);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 7, s, 2);

						szValue = Convert.ToString(stProductMenu.Products[i].Alerts[s].AckMode);
						szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 7, s, 3);
					}
				}
			}

			//Insert the different data blocks (one for each data element)...
			for (i = 0; i < 2; i++)
			{
				// These blocks are written once per menu, whether or not any product slots are
				// defined.
				szCbrString = szCbrString + szFmAppCbrBuildDataBlock(stProductMenu.AlertNames[i], 8, i, -1);
			}

			for (i = 0; i < 20; i++)
			{
				szValue = Convert.ToString(stProductMenu.ButtonAssignments[i]);
				szCbrString = szCbrString + szFmAppCbrBuildDataBlock(szValue, 9, i, -1);
			}

			// A tag of -1 produces the empty "{}" block that ends the product menu string.
			szCbrString = szCbrString + szFmAppCbrBuildDataBlock(null, -1, -1, -1);

			return (szCbrString);
		}


		/****************************************************************************
	Function:
		string szFmAppCbrWriteMenuNames(FM_PRODUCT_MENU stProductMenu)
	Description:
		This function takes as a parameter a FM_PRODUCT_MENU struct. It then
		converts each data element in that struct to a string that lists the data
		element value and its index. The values of the data block are then
		appended to the file.
	Parameters:
		FM_PRODUCT_MENU stProductMenu		FM product menu
	Return Value:
		string pszCbrString					String that contains CBR menu data
	****************************************************************************/

		internal static string szFmAppCbrWriteMenuNames(FM_PRODUCT_MENU stProductMenu)
		{
			string szCbrString = null;
			int i;

			// The name string has no "{}" terminator of its own, so it can be appended to the menu
			// data from szFmAppCbrWriteProductMenu.
			szCbrString = szFmAppCbrBuildDataBlock(stProductMenu.MenuName, 20, -1, -1);

			for (i = 0; i < 20; i++)
			{
				szCbrString = szCbrString + szFmAppCbrBuildDataBlock(stProductMenu.ButtonNames[i], 21, i, -1);
			}

			return (szCbrString);
		}
		/****************************************************************************
	Function:
		string szFmAppCbrBuildDataBlock(string szValue, int nValueTag, int nValueIndex1, int nValueIndex2)
	Description:
		This functions handles the creation of a data block:
		"{tag<DataIndex1:DataIndex2>="Element Value"}"
	Parameters:
		string szValue				Data element value
		int nValueTag				Data tag
		int nValueIndex1			Data index1
		int nValueIndex2			Data index2
	Return Value:
		string szDataBlock			Data element block
	****************************************************************************/

		internal static string szFmAppCbrBuildDataBlock(string szValue, int nValueTag, int nValueIndex1, int nValueIndex2)
		{
			string szDataBlock = null;

			szDataBlock = "";
			szDataBlock = szDataBlock + '{';

			// A tag of -1 returns "{}" and ignores the value and both indices.
			if (-1 == nValueTag)
			{
				szDataBlock = szDataBlock + '}';
			}
			else
			{
				szDataBlock = szDataBlock + Convert.ToString(nValueTag);

				//Some entries have indices and some don't...
				if (nValueIndex1 >= 0)
				{
					// A negative index is left out. Tag 6 with indices 2 and 1 gives {6<2:1>="v"},
					// and tag 1 with neither gives {1="v"}.
					szDataBlock = szDataBlock + '<';
					szDataBlock = szDataBlock + Convert.ToString(nValueIndex1);
				}
				if (nValueIndex2 >= 0)
				{
					szDataBlock = szDataBlock + ':';
					szDataBlock = szDataBlock + Convert.ToString(nValueIndex2);
				}

				//Close brackets if something was written
				if (nValueIndex1 >= 0 || nValueIndex2 >= 0)
				{
					szDataBlock = szDataBlock + '>';
				}

				szDataBlock = szDataBlock + "=\"";

				// The value is inserted as is, with no escaping, so a quote or brace inside a name
				// becomes part of the block. A null value inserts nothing and gives ="".
				szDataBlock = szDataBlock + szValue;

				szDataBlock = szDataBlock + '"' + '}';

			}
			return (szDataBlock);
		}
		
		
	/****************************************************************************
	Function:
		static bool bAppMenuSaveLanguage(string szLanguage)
	Description:
		This function saves the given langauge to a file on the disk.
	Parameters:
		string szLanguage				NativeLanguageName value
	Return Value:
		bool							TRUE if the operation was successful
	****************************************************************************/

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool bAppMenuSaveLanguage(string szLanguage)
		{
			FileStream stFile = null;
			BinaryWriter stWriter = null;
			string szFilename = null;
			bool bRet = false;

			try
			{
				// The folder is created before the file is opened so the save also works the first
				// time the program runs.
				if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\"))
				{
					Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\");
				}

				szFilename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\" + "Language.dat";

				//Open the file, creating it if needed.
				stFile = new FileStream(szFilename, FileMode.OpenOrCreate);
				// If either step fails, the method returns false before anything is written.
				stWriter = new BinaryWriter(stFile);
			}
			catch (Exception ex)
			{
				return (false);
			}

			try
			{
				//Write in the string value given.
				stWriter.Write(szLanguage);
			}
			catch (Exception ex)
			{
				// bRet records that the write failed. The return statement inverts it, so the
				// method returns true only if the write succeeded.
				bRet = true;
			}

			if (null != stWriter)
			{
				//Close the file after saving or if the operation failed.
				stWriter.Close();
			}

			// The writer is closed on both success and failure before this line returns.
			return (bRet == false) ? true : false;
		}
		
		/****************************************************************************
	Function:
		static string szAppMenuReadLanguage()
	Description:
		This function reads the language string from the file on the disk. It is
		a NativeLanguageName value.
	Parameters:
		None
	Return Value:
		string					The string read from the file on the disk
	****************************************************************************/

		internal static string szAppMenuReadLanguage()
		{
			FileStream stFile = null;
			BinaryReader stReader = null;
			string szFilename = null;
			string szReturn = null;

			try
			{
				szFilename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\" + "Language.dat";
				// If the file is missing or cannot be opened, the method returns null, as it does
				// when the read fails. The caller must handle null meaning no saved language.
				stFile = new FileStream(szFilename, FileMode.Open);
				stReader = new BinaryReader(stFile);
			}
			catch (Exception ex)
			{
				return (null);
			}

			try
			{
				// This reads the length-prefixed string that BinaryWriter.Write(string) produced
				// in bAppMenuSaveLanguage.
				szReturn = stReader.ReadString();
			}

			catch (Exception ex)
			{
				return (null);
			}

			//Close the file
			if (null != stReader)
			{
				//Close the file after saving or if the operation failed.
				stReader.Close();
			}

			return (szReturn);
		}
		
		/// <summary>
		/// Formats a count of seconds as MM:SS, so 125 becomes "02:05". Minutes are not capped, so
		/// 6000 gives "100:00".
		/// </summary>
		internal static string szFmGetTimeString(ushort swTime)
		{
			string szTimeString = null;
			Int16 iMinutes = 0;
			Int16 iSeconds = 0;

			szTimeString = "";

			iMinutes = (Int16)(swTime / 60);
			if (iMinutes < 10)
			{
				szTimeString = szTimeString + "0";
			}
			szTimeString = szTimeString + Convert.ToString(iMinutes) + ":";
			iSeconds = (Int16)(swTime % 60);
			if (iSeconds < 10)
			{
				szTimeString = szTimeString + "0";
			}
			szTimeString = szTimeString + Convert.ToString(iSeconds);

			return (szTimeString);
		}

		/*****************************
 * This function gets the time value of a time string. 
 * It is assumed the string is in Minutes:Seconds format.
 * (MM:SS)
 ******************************/
		internal static ushort uwFmGetTimeValue(string szTime)
		{
			string[] szTimeArray = null;
			ushort uwTimeValue = 0;

			//Split the string at the colon.
			szTimeArray = szTime.Split(':');

			//Convert the minutes to seconds and add in the seconds
			uwTimeValue = (ushort)((Convert.ToInt16(szTimeArray[0])) * 60 + (Convert.ToInt16(szTimeArray[1])));

			return (uwTimeValue);
		}

		internal static ushort uwFmGetMinutes(string szTime)
		{
			string[] szTimeArray = null;
			ushort uwMinutes = 0;

			//Split the string at the colon.
			szTimeArray = szTime.Split(':');

			// Returns only the part before the colon. The seconds part is not needed, but the cast
			// to ushort turns a negative value into a large number.
			uwMinutes = (ushort)Convert.ToInt16(szTimeArray[0]);

			return (uwMinutes);
		}

		internal static ushort uwFmSeconds(string szTime)
		{
			string[] szTimeArray = null;
			ushort uwSeconds = 0;

			//Split the string at the colon.
			szTimeArray = szTime.Split(':');

			// This needs a colon in the string, or indexing [1] throws.
			uwSeconds = (ushort)Convert.ToInt16(szTimeArray[1]);

			return (uwSeconds);
		}
		
		
		/****************************************************************************
	Function:
		void vFmCopyAppProduct(FM_PRODUCT stDest, FM_PRODUCT stSource)
	Description:
		This function copies the source FM_PRODUCT data into the destination
		FM_PRODUCT.
	Parameters:
		FM_PRODUCT stDest			Destination product
		FM_PRODUCT stSource			Source product
	Return Value:
		None
	****************************************************************************/

		internal static void vFmCopyAppProduct(FM_PRODUCT stDest, FM_PRODUCT stSource)
		{
			int i;

			// The product data is copied field by field into stDest, which is changed in place.
			stDest.ProdId = stSource.ProdId;
			stDest.LongName = stSource.LongName;
			stDest.ShortName = stSource.ShortName;
			stDest.FilterThreshold = stSource.FilterThreshold;
			stDest.InstantOnTime = stSource.InstantOnTime;
			stDest.HoldTime = stSource.HoldTime;

			// The arrays are only created when they are missing, and then only with 5 segments and
			// 3 alerts. The source must have at least that many entries.
			if (null == stDest.Segments)
			{
				stDest.Segments = new FM_SEGMENT[5];
				for (i = 0; i < 5; i++)
				{
					stDest.Segments[i] = new FM_SEGMENT();
				}
			}
			for (i = 0; i < 5; i++)
			{
				stDest.Segments[i].CookTemp = stSource.Segments[i].CookTemp;
				stDest.Segments[i].CookTime = stSource.Segments[i].CookTime;
				stDest.Segments[i].Sensitivity = stSource.Segments[i].Sensitivity;
			}

			if (null == stDest.Alerts)
			{
				stDest.Alerts = new FM_ALERT[3];
				for (i = 0; i < 3; i++)
				{
					stDest.Alerts[i] = new FM_ALERT();
				}
			}
			for (i = 0; i < 3; i++)
			{
				stDest.Alerts[i].TextId = stSource.Alerts[i].TextId;
				stDest.Alerts[i].Time = stSource.Alerts[i].Time;
				stDest.Alerts[i].Tone = stSource.Alerts[i].Tone;
				stDest.Alerts[i].AckMode = stSource.Alerts[i].AckMode;
			}

		}

		/****************************************************************************
	Function:
		void vFmCopyToAppProduct(FM_PRODUCT stAppProduct, _FM_COBRA_PRODUCT* stCobraProduct)
	Description:
		This function copies the source COBRA PRODUCT data into the destination
		FM_PRODUCT.
	Parameters:
		FM_PRODUCT stAppProduct		Destination product
		_FM_COBRA_PRODUCT stCobraProduct	Source product
	Return Value:
		None
	****************************************************************************/

		internal static void vFmCopyToAppProduct(FM_PRODUCT stAppProduct, _FM_COBRA_PRODUCT* stCobraProduct)
		{
			int i;

			// The offsets follow the controller's product layout: the id at 0, the long name at 1,
			// the short name at 19, single-byte settings at 29 to 31, cook times at 32, cook
			// temperatures at 42, sensitivities at 52, alert text ids at 57, alert times at 60,
			// tones at 66 and ack modes at 69.
			stAppProduct.ProdId = *(byte*)stCobraProduct;
			// Both names are read as UTF-16 up to the first zero char. The read offset is odd, so
			// the chars start at an odd address.
			stAppProduct.LongName = new string((char*)((sbyte*)stCobraProduct + 1));
			stAppProduct.ShortName = new string((char*)((sbyte*)stCobraProduct + 19));
			stAppProduct.FilterThreshold = *(byte*)((sbyte*)stCobraProduct + 29);
			stAppProduct.InstantOnTime = *(byte*)((sbyte*)stCobraProduct + 30);
			stAppProduct.HoldTime = *(byte*)((sbyte*)stCobraProduct + 31);

			if (null == stAppProduct.Segments)
			{
				stAppProduct.Segments = new FM_SEGMENT[5];
				for (i = 0; i < 5; i++)
				{
					stAppProduct.Segments[i] = new FM_SEGMENT();
				}
			}
			for (i = 0; i < 5; i++)
			{
				// Each segment takes 2 bytes at these offsets, so segment i is at 32+2i for the
				// time and 42+2i for the temperature.
				stAppProduct.Segments[i].CookTime = *(short*)(((sbyte*)stCobraProduct) + 32 + (i * 2));
				stAppProduct.Segments[i].CookTemp = *(short*)(((sbyte*)stCobraProduct) + 42 + (i * 2));
				stAppProduct.Segments[i].Sensitivity = *(byte*)(((sbyte*)stCobraProduct) + 52 + i);
			}

			if (null == stAppProduct.Alerts)
			{
				stAppProduct.Alerts = new FM_ALERT[3];
				for (i = 0; i < 3; i++)
				{
					stAppProduct.Alerts[i] = new FM_ALERT();
				}
			}
			for (i = 0; i < 3; i++)
			{
				stAppProduct.Alerts[i].TextId = *(byte*)(((sbyte*)stCobraProduct) + 57 + i);
				// Each alert time takes 2 bytes, so alert i is at 60+2i.
				stAppProduct.Alerts[i].Time = *(short*)(((sbyte*)stCobraProduct) + 60 + (i * 2));
				stAppProduct.Alerts[i].Tone = *(byte*)(((sbyte*)stCobraProduct) + 66 + i);
				stAppProduct.Alerts[i].AckMode = *(byte*)(((sbyte*)stCobraProduct) + 69 + i);
			}

		}
		
		/****************************************************************************
	Function:
		void vFmCopyToCobraProduct(_FM_COBRA_PRODUCT* stCobraProduct, FM_PRODUCT stAppProduct)
	Description:
		This function copies the source FM_PRODUCT data into the destination
		COBRA PRODUCT.
	Parameters:
		_FM_COBRA_PRODUCT stCobraProduct	Destination product
		FM_PRODUCT stAppProduct		Source product
	Return Value:
		None
	****************************************************************************/

		internal static void vFmCopyToCobraProduct(_FM_COBRA_PRODUCT* stCobraProduct, FM_PRODUCT stAppProduct)
		{
			int i;

			*(byte*)stCobraProduct = stAppProduct.ProdId;
			// Each char takes two bytes and a zero char follows, so the long name holds at most 8
			// chars before the short name offset at 19, and the short name at most 4 before 29.
			for (i = 0; i < stAppProduct.LongName.Length && i < 8; i++)
			{
				*(Char*)((sbyte*)stCobraProduct + 1 + (i * 2)) = stAppProduct.LongName[i];
			}
			*(Char*)((sbyte*)stCobraProduct + 1 + (i * 2)) = (char)0;

			for (i = 0; i < stAppProduct.ShortName.Length && i < 4; i++)
			{
				*(Char*)((sbyte*)stCobraProduct + 19 + (i * 2)) = stAppProduct.ShortName[i];
			}
			*(Char*)((sbyte*)stCobraProduct + 19 + (i * 2)) = (char)0;

			*(byte*)((sbyte*)stCobraProduct + 29) = stAppProduct.FilterThreshold;
			*(byte*)((sbyte*)stCobraProduct + 30) = stAppProduct.InstantOnTime;
			*(byte*)((sbyte*)stCobraProduct + 31) = stAppProduct.HoldTime;

			for (i = 0; i < 5; i++)
			{
				*(short*)(((sbyte*)stCobraProduct) + 32 + (i * 2)) = stAppProduct.Segments[i].CookTime;
				*(short*)(((sbyte*)stCobraProduct) + 42 + (i * 2)) = stAppProduct.Segments[i].CookTemp;
				*(byte*)(((sbyte*)stCobraProduct) + 52 + i) = stAppProduct.Segments[i].Sensitivity;
			}
			for (i = 0; i < 3; i++)
			{
				*(byte*)(((sbyte*)stCobraProduct) + 57 + i) = stAppProduct.Alerts[i].TextId;
				*(short*)(((sbyte*)stCobraProduct) + 60 + (i * 2)) = stAppProduct.Alerts[i].Time;

				//Check if it is valid
				if (6 <= stAppProduct.Alerts[i].Tone)
				{
					// Out-of-range tones are stored as 0, and this also changes the app product
					// passed in.
					stAppProduct.Alerts[i].Tone = 0;
				}
				*(byte*)(((sbyte*)stCobraProduct) + 66 + i) = stAppProduct.Alerts[i].Tone;
				*(byte*)(((sbyte*)stCobraProduct) + 69 + i) = stAppProduct.Alerts[i].AckMode;
			}
		}
		
		/****************************************************************************
	Function:
		int nFmGetProductId(FM_PRODUCT_MENU stMenu, FM_PRODUCT stProduct)
	Description:
		This function checks the menu block for the given product. If the product
		is found it's menu ID is returned.
	Parameters:
		FM_PRODUCT_MENU stMenu			Menu block
		FM_PRODUCT stProduct		Product to find
	Return Value:
		int								Product ID
	****************************************************************************/

		internal static int nFmGetProductId(FM_PRODUCT_MENU stMenu, FM_PRODUCT stProduct)
		{
			int i = 0;
			int nProductId = -1;

			// Products are matched by their long and short names, not by id. The first match wins,
			// and -1 means no product matched.
			for (i = 0; i < 40; i++)
			{
				if (bFmCompareProducts(stProduct, stMenu.Products[i]))
				{
					nProductId = stMenu.Products[i].ProdId;
					break;
				}
			}

			return (nProductId);
		}
		
		/****************************************************************************
	Function:
		int nFmAddNewProduct(FM_PRODUCT_MENU stMenu, FM_PRODUCT stProduct)
	Description:
		This function first removes any reference to any product ID that is not
		defined in the product list. It then finds the next unused product ID and
		it then copies the given product. If an unused product ID is not found 
		the function returns -1, otherwise it returns the ID used. It assumes
		that the products are listed in the menu in order with all the undefined
		ones at the end.
	Parameters:
		FM_PRODUCT_MENU stMenu			The menu to add to
		FM_PRODUCT stProduct		product to add
	Return Value:
		int								Product ID
	****************************************************************************/

		internal static int nFmAddNewProduct(FM_PRODUCT_MENU stMenu, FM_PRODUCT stProduct)
		{
			int i, j = 0;
			int nProductId = 0;
			int nIndex = -1;

			//Dump all references to undefined products
			for (i = 0; i < 40; i++)
			{
				// A product is kept only if one of the 20 buttons refers to its id. Any product
				// that no button refers to is marked 0xFF, even if it holds data.
				for (j = 0; j < 20; j++)
				{
					if (stMenu.ButtonAssignments[j] == stMenu.Products[i].ProdId)
					{
						break;
					}
				}
				if (20 == j)
				{
					stMenu.Products[i].ProdId = (byte)0xFF;
				}
			}

			//Find the next available product id. Start at the first index of 
			//the products and search until a product id is found that is not
			//being used.
			for (i = 0; i < 40; i++)
			{
				// Only the first free slot is taken. nProductId is increased while it matches a
				// slot scanned in ascending order, so with the ids 0, 1 and 2 in order it becomes
				// 3.
				if (0xFF == stMenu.Products[i].ProdId && nIndex == -1)
				{
					//Undefined product
					nIndex = i;
					for (j = 0; j < 40; j++)
					{
						if (nProductId == stMenu.Products[j].ProdId)
						{
							//increment and keep searching
							nProductId = nProductId + 1;
							continue;
						}
					}
				}
			}

			if (-1 != nIndex)
			{
				//Found an undefined index, add new product in that index
				stProduct.ProdId = (byte)nProductId;
				// The new product is copied into the free slot with the chosen id. stProduct's
				// ProdId is also changed.
				vFmCopyAppProduct(stMenu.Products[nIndex], stProduct);
				return (nProductId);
			}
			else
			{
				// -1 means every one of the 40 slots holds a product that some button refers to.
				return (-1);
			}
		}
		
		
		/****************************************************************************
	Function:
		bool bFmCompareProducts(FM_PRODUCT stProduct1, FM_PRODUCT stProduct2)
	Description:
		This function compares the two givne products. If they are different the
		function will return false. If they are the same the function will return
		true.
	Parameters:
		FM_PRODUCT stProduct1			First product
		FM_PRODUCT stProduct2			Second product
	Return Value:
		bool								BOOL value
	****************************************************************************/

		[return: MarshalAs(UnmanagedType.U1)]
		internal static bool bFmCompareProducts(FM_PRODUCT stProduct1, FM_PRODUCT stProduct2)
		{
			//Compare names...start with long name
			if (stProduct1.LongName != stProduct2.LongName)
			{
				// Only the names are compared, so two products with different times or
				// temperatures count as equal.
				return (false);
			}
			if (stProduct1.ShortName != stProduct2.ShortName)
			{
				return (false);
			}
			return (true);
		}
		
		/*******************************************************************************************
 *
 *      Function: nFmGetProductIndex()
 *
 *      Input:		FM_PRODUCT_MENU		stMenu
 *					int					nProductId
 *      Output:     Menu index		if found
 *				-1 if not found
 *      Description:
 *				This function finds the index of the given product id. If the id is not
 *				found -1 is returned.
 *      Return:
 *					int
 *
 *****************************************************************************                       
 *      The products are listed 0 - 39. The id and order may be different. A 
 *      menu item can have only 1 id but several indices depending on the menu
 *      the item is in.
 */
		internal static int nFmGetProductIndex(FM_PRODUCT_MENU stMenu, int nProductId)
		{
			int i;
			int nProductIndex = -1;

			// A ProdId of 0xFF marks an unused slot, so it is never looked up.
			if (0xFF == nProductId)
			{
				return (nProductIndex);
			}

			//Just need to find the index of the product with the given Id.
			for (i = 0; i < 40; i++)
			{
				if (nProductId == stMenu.Products[i].ProdId)
				{
					nProductIndex = i;
					break;
				}
			}

			return (nProductIndex);
		}
		
		/**************************************************************************
* function name: FM_szGetErrorMessageText()
*      Function: 
*
*      Input:		Error Message ID (string) 
*				szLanguage (NULL-terminated string for native language)
*				szApplicationPath (last .exe path)

*      Output:     Language String for that screen object, TLS specific
*		User val:	None
*
*      Description:
*			This function is used to return a specific language string from the
*			language database.  The calling function uses this value to populate
*			the Message in a Control.
*
*      Return:
*					string
*
*****************************************************************************/
		internal static string FM_szGetErrorMessageText(string szMessageID, string szLanguage, string szApplicationPath)
		{
			string szLanguageString = null;
			OleDbConnection cnDB = null;
			string szLangSelected = null;
			OleDbCommand cmDB = null;
			OleDbDataReader drDB = null;


			//Removing the '-' from the language string if it exists.
			if (szLanguage.Contains("-"))
			{
				// Only the first '-' is removed, so "en-US" becomes "enUS".
				szLangSelected = szLanguage.Remove(szLanguage.IndexOf('-'), 1);
			}
			else
			{
				szLangSelected = szLanguage;
			}

			//The language is used as a column name, so keep only name characters.
			szLangSelected = Regex.Replace(szLangSelected, "[^A-Za-z0-9_]", "");

			//Step1 create and open connection
			//open connection.
			//Create the connection Object
			cnDB = new OleDbConnection();
			// szApplicationPath must end with a path separator, because "FM\\" is appended to it
			// directly.
			cnDB.ConnectionString =
				"Provider=Microsoft.Jet.OLEDB.4.0;" +
				"Data Source = " + szApplicationPath +
				"FM\\AppDatabase\\" + "FM_Language.mdb";
			//Open the Connection   
			try
			{
				cnDB.Open();
			}
			catch (Exception ex)
			{
				// A failed open returns null, which is different from the fallback to the message
				// id used when a lookup fails.
				szLanguageString = null;
				return (szLanguageString);
			}


			//Step2: Select the language string to update the label
			try
			{
				cmDB = new OleDbCommand("SELECT " + szLangSelected + " FROM " + "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", cnDB);
				cmDB.Parameters.AddWithValue("?", szMessageID);
				drDB = cmDB.ExecuteReader();
				// If no row matches, GetString throws and the method returns the message id. A
				// DBNull value is handled the same way.
				drDB.Read();
				//read the first line
				szLanguageString = drDB.GetString(0);
			}
			catch (Exception ex)
			{
				//Display the message as ObjectID when the string cannot be read
				szLanguageString = szMessageID;
				// The connection is closed on this path too.
				cnDB.Close();
				return (szLanguageString);
			}
			// An empty translation falls back to the message id, so the caller always gets text to
			// display.
			if (szLanguageString.Length == 0 || szLanguageString == null)
			{
				szLanguageString = szMessageID;
			}

			cnDB.Close();

			return (szLanguageString);
		}
		
}
