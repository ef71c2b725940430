using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

// Module1 members used only by the fryer forms (FM_*): default product, default product
// library and the library file.
unsafe static partial class Module1
{
	/****************************************************************************
	Function:
		_FM_COBRA_PRODUCT* pstFmGetDefaultProduct()
	Description:
		Returns the product a new menu fills its 40 slots with: an unused slot
		(ProdId 0xFF) with empty names and all values 0.
	****************************************************************************/
	internal static _FM_COBRA_PRODUCT* pstFmGetDefaultProduct()
	{
		fixed (_FM_COBRA_PRODUCT* pstProduct = &stDefaultProduct)
		{
			// Each call refills the same static product and returns its address, so every caller
			// shares one copy.
			vFmSetCobraProduct(pstProduct, 0xFF, "", "", 0, 0);
			return (pstProduct);
		}
	}

	/****************************************************************************
	Function:
		_FM_COBRA_PRODUCT* pstFmGetProductLibProducts()
	Description:
		Returns the 40 products of the default product library, one after the
		other. Product n is named "PROD n" ("Pn"), cooks 3:00 at 350 and asks
		for a shake (alert 0) after 0:30.
	****************************************************************************/
	internal static _FM_COBRA_PRODUCT* pstFmGetProductLibProducts()
	{
		int i;

		fixed (a.dc* pstLibrary = &arstFmProductLibProducts)
		{
			for (i = 0; i < 40; i++)
			{
				// The ProdId is 0-based and the names are 1-based: i = 0 gives ProdId 0, "PROD 1",
				// "P1". The 180 is the 3:00 cook time.
				vFmSetCobraProduct((_FM_COBRA_PRODUCT*)pstLibrary + i, (byte)i, "PROD " + Convert.ToString(i + 1),
								   "P" + Convert.ToString(i + 1), 350, 180);
			}
			return ((_FM_COBRA_PRODUCT*)pstLibrary);
		}
	}

	/****************************************************************************
	Function:
		char* pszFmGetProductLibButtonNames()
	Description:
		Returns the 40 button names of the default product library, 17 chars
		(16 + NUL) per name: "PRODUCT 1" ... "PRODUCT 40".
	****************************************************************************/
	internal static char* pszFmGetProductLibButtonNames()
	{
		int i, j;
		string szName;

		fixed (a.dd* pszLibrary = &arszFmProductLibButtonNames)
		{
			for (i = 0; i < 40; i++)
			{
				szName = "PRODUCT " + Convert.ToString(i + 1);
				for (j = 0; j < szName.Length; j++)
				{
					*((char*)pszLibrary + i * 17 + j) = szName[j];
				}
				*((char*)pszLibrary + i * 17 + j) = (char)0;
			}
			return ((char*)pszLibrary);
		}
	}

	// Fills one native product: the given names, temperature and time in segment 0, all other
	// values 0. A product with a cook time gets the SHAKE alert after 30 seconds.
	private static void vFmSetCobraProduct(_FM_COBRA_PRODUCT* pstProduct, byte ucProdId, string szLongName, string szShortName,
										   short swCookTemp, short swCookTime)
	{
		FM_PRODUCT stProduct = new FM_PRODUCT();
		int i;

		stProduct.ProdId = ucProdId;
		stProduct.LongName = szLongName;
		stProduct.ShortName = szShortName;
		stProduct.Segments = new FM_SEGMENT[5];
		for (i = 0; i < 5; i++)
		{
			stProduct.Segments[i] = new FM_SEGMENT();
		}
		stProduct.Segments[0].CookTemp = swCookTemp;
		stProduct.Segments[0].CookTime = swCookTime;
		stProduct.Alerts = new FM_ALERT[3];
		for (i = 0; i < 3; i++)
		{
			stProduct.Alerts[i] = new FM_ALERT();
		}
		// Alert 1 always gets text 1. Alert 0 keeps text 0 and gets a time only when the product
		// has a cook time.
		stProduct.Alerts[1].TextId = 1;
		if (0 != swCookTime)
		{
			stProduct.Alerts[0].Time = 30;
		}
		vFmCopyToCobraProduct(pstProduct, stProduct);
	}

	/****************************************************************************
	Function:
		bool bFmAppIsCharMapped(string szLanguage, char wcChar)
	Description:
		Tells whether the fryer display can show the given character. Backspace
		is always let through for editing; printable ASCII is shown in every
		language and the Latin-1 letters in every language but English.
	****************************************************************************/
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bFmAppIsCharMapped(string szLanguage, char wcChar)
	{
		if (('\b' == wcChar) || ((wcChar >= ' ') && (wcChar <= '~')))
		{
			return (true);
		}
		// A null language, or any code starting "en" (such as "en-US"), allows only ASCII. Other
		// languages also allow 0xC0..0xFF.
		if ((null != szLanguage) && (false == szLanguage.StartsWith("en")) && (wcChar >= 0xC0) && (wcChar <= 0xFF))
		{
			return (true);
		}
		return (false);
	}

	/****************************************************************************
	Function:
		bool bAppMenuFileWrite(FM_PRODUCT_MENU stMenuLibrary)
	Description:
		Saves the product library to MenuLibrary.dat beside Language.dat: for
		each of the 40 entries its button name (BinaryWriter string) and the
		72 bytes of the native product.
	****************************************************************************/
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bAppMenuFileWrite(FM_PRODUCT_MENU stMenuLibrary)
	{
		BinaryWriter stWriter = null;
		_FM_COBRA_PRODUCT stProduct;
		string szFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\";
		int i, j;
		bool bRet = true;

		try
		{
			if (!Directory.Exists(szFolder))
			{
				Directory.CreateDirectory(szFolder);
			}
			// FileMode.Create truncates an existing file. A write that fails part way leaves fewer
			// than 40 entries, which bAppMenuFileRead rejects.
			stWriter = new BinaryWriter(new FileStream(szFolder + "MenuLibrary.dat", FileMode.Create));
			for (i = 0; i < 40; i++)
			{
				// BinaryWriter throws on a null string, so a missing name is written as empty.
				stWriter.Write(stMenuLibrary.ButtonNames[i] ?? "");
				// Zeroed first so bytes the copy does not set go to the file as 0.
				stProduct = default(_FM_COBRA_PRODUCT);
				vFmCopyToCobraProduct(&stProduct, stMenuLibrary.Products[i]);
				for (j = 0; j < sizeof(_FM_COBRA_PRODUCT); j++)
				{
					stWriter.Write(*((byte*)&stProduct + j));
				}
			}
		}
		catch (Exception ex)
		{
			bRet = false;
		}

		if (null != stWriter)
		{
			stWriter.Close();
		}
		return (bRet);
	}

	/****************************************************************************
	Function:
		bool bAppMenuFileRead(FM_PRODUCT_MENU stMenuLibrary)
	Description:
		Reads MenuLibrary.dat written by bAppMenuFileWrite into the given
		library (its arrays are created when missing). False when there is no
		such file or it is short.
	****************************************************************************/
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bAppMenuFileRead(FM_PRODUCT_MENU stMenuLibrary)
	{
		BinaryReader stReader = null;
		_FM_COBRA_PRODUCT stProduct;
		string szFilename = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\FM\\" + "MenuLibrary.dat";
		string[] arszNames = new string[40];
		FM_PRODUCT[] arstProducts = new FM_PRODUCT[40];
		int i, j;
		bool bRet = true;

		try
		{
			// A missing file throws here. A short file throws EndOfStreamException in the loop.
			// Both end in false.
			stReader = new BinaryReader(new FileStream(szFilename, FileMode.Open));
			for (i = 0; i < 40; i++)
			{
				arszNames[i] = stReader.ReadString();
				for (j = 0; j < sizeof(_FM_COBRA_PRODUCT); j++)
				{
					*((byte*)&stProduct + j) = stReader.ReadByte();
				}
				arstProducts[i] = new FM_PRODUCT();
				vFmCopyToAppProduct(arstProducts[i], &stProduct);
			}
		}
		catch (Exception ex)
		{
			bRet = false;
		}

		if (null != stReader)
		{
			stReader.Close();
		}
		if (bRet)
		{
			// Only a complete file replaces the library.
			stMenuLibrary.ButtonNames = arszNames;
			stMenuLibrary.Products = arstProducts;
			// Button assignments are not in the file, so they start as 40 zeros.
			stMenuLibrary.ButtonAssignments = new byte[40];
		}
		return (bRet);
	}

	/****************************************************************************
	Function:
		bool bFmAppCbrReadProductMenu(string szCbrString, FM_PRODUCT_MENU stProductMenu)
	Description:
		Reads back one menu as szFmAppCbrWriteProductMenu and
		szFmAppCbrWriteMenuNames write it: "UiPosId[NvmBlockTag]" followed by
		{tag<i1:i2>="value"} blocks. Each {1} block starts the next product
		slot. The menu's arrays must exist (as vCbrFileInit makes them).
	Return Value:
		bool		false when a block is malformed or out of range
	****************************************************************************/
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bFmAppCbrReadProductMenu(string szCbrString, FM_PRODUCT_MENU stProductMenu)
	{
		// \G ties each match to nPos, so blocks must follow each other with no gap.
		// "{6<2:1>="350"}" gives tag 6, index 2, field 1, value "350". "{}" matches with no tag.
		// The lazy value ends at the first quote followed by "}".
		Regex objBlockRegex = new Regex("\\G\\{(?:(\\d+)(?:<(\\d+)(?::(\\d+))?>)?=\"(.*?)\")?\\}");
		Match objBlock;
		Match objPrefix;
		int nPos, nTag, nIndex1, nIndex2;
		int nProduct = -1;
		string szValue;

		try
		{
			// "3[12]" gives UiPosId 3 and NvmBlockTag 12. A number above 255 throws and the result
			// is false.
			objPrefix = Regex.Match(szCbrString, "^(\\d+)\\[(\\d+)\\]");
			if (false == objPrefix.Success)
			{
				return (false);
			}
			stProductMenu.UiPosId = Convert.ToByte(objPrefix.Groups[1].Value);
			stProductMenu.NvmBlockTag = Convert.ToByte(objPrefix.Groups[2].Value);

			// Every match is at least "{}", so nPos always advances.
			for (nPos = objPrefix.Length; nPos < szCbrString.Length; nPos = nPos + objBlock.Length)
			{
				objBlock = objBlockRegex.Match(szCbrString, nPos);
				if (false == objBlock.Success)
				{
					return (false);
				}
				// "{}" ends the product data; the menu names follow it.
				if (false == objBlock.Groups[1].Success)
				{
					continue;
				}
				nTag = Convert.ToInt32(objBlock.Groups[1].Value);
				// A missing index is -1. Using it as an array index throws, and the result is
				// false.
				nIndex1 = objBlock.Groups[2].Success ? Convert.ToInt32(objBlock.Groups[2].Value) : -1;
				nIndex2 = objBlock.Groups[3].Success ? Convert.ToInt32(objBlock.Groups[3].Value) : -1;
				szValue = objBlock.Groups[4].Value;

				switch (nTag)
				{
					case 1:
						// nProduct starts at -1, so the first {1} fills slot 0. A {1} beyond the
						// last slot throws.
						nProduct = nProduct + 1;
						stProductMenu.Products[nProduct].ProdId = Convert.ToByte(szValue);
						break;
					case 2:
						if (0 == nIndex1)
						{
							stProductMenu.Products[nProduct].LongName = szValue;
						}
						else if (1 == nIndex1)
						{
							stProductMenu.Products[nProduct].ShortName = szValue;
						}
						else
						{
							return (false);
						}
						break;
					case 3:
						stProductMenu.Products[nProduct].FilterThreshold = Convert.ToByte(szValue);
						break;
					case 4:
						stProductMenu.Products[nProduct].InstantOnTime = Convert.ToByte(szValue);
						break;
					case 5:
						stProductMenu.Products[nProduct].HoldTime = Convert.ToByte(szValue);
						break;
					case 6:
						// nIndex1 picks the segment. nIndex2 picks the field: 0 time, 1
						// temperature, 2 sensitivity.
						if (0 == nIndex2)
						{
							stProductMenu.Products[nProduct].Segments[nIndex1].CookTime = Convert.ToInt16(szValue);
						}
						else if (1 == nIndex2)
						{
							stProductMenu.Products[nProduct].Segments[nIndex1].CookTemp = Convert.ToInt16(szValue);
						}
						else if (2 == nIndex2)
						{
							stProductMenu.Products[nProduct].Segments[nIndex1].Sensitivity = Convert.ToByte(szValue);
						}
						else
						{
							return (false);
						}
						break;
					case 7:
						// nIndex1 picks the alert. nIndex2 picks the field: 0 text, 1 time, 2
						// tone, 3 acknowledge mode.
						if (0 == nIndex2)
						{
							stProductMenu.Products[nProduct].Alerts[nIndex1].TextId = Convert.ToByte(szValue);
						}
						else if (1 == nIndex2)
						{
							stProductMenu.Products[nProduct].Alerts[nIndex1].Time = Convert.ToInt16(szValue);
						}
						else if (2 == nIndex2)
						{
							stProductMenu.Products[nProduct].Alerts[nIndex1].Tone = Convert.ToByte(szValue);
						}
						else if (3 == nIndex2)
						{
							stProductMenu.Products[nProduct].Alerts[nIndex1].AckMode = Convert.ToByte(szValue);
						}
						else
						{
							return (false);
						}
						break;
					case 8:
						// Tags 8, 9, 20 and 21 are menu-level and do not depend on nProduct.
						stProductMenu.AlertNames[nIndex1] = szValue;
						break;
					case 9:
						stProductMenu.ButtonAssignments[nIndex1] = Convert.ToByte(szValue);
						break;
					case 20:
						stProductMenu.MenuName = szValue;
						break;
					case 21:
						stProductMenu.ButtonNames[nIndex1] = szValue;
						break;
					default:
						return (false);
				}
			}
		}
		catch (Exception ex)
		{
			// A number out of range, an index past its array or a field before the first
			// product.
			return (false);
		}
		// Fields are written as they are read, so a false return can leave the menu partly filled.
		// A string with only the prefix returns true.
		return (true);
	}
}
