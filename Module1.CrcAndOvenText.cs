using System;
using System.Drawing;

// Module1 members shared by several parts: constants, CRC, colour and the oven (BTS) text coding.

/// <summary>
/// Font table of the eikon oven a language's labels are drawn with (FontTableIndex).
/// </summary>
public enum _MC_BTS_FONTS
{
	MC_BTS_UNICODE_FONT = 0,
	MC_BTSSB_FONT = 1,
	MC_BTSDB_FONT = 2,
	MC_NO_BTS_FONT_NEEDED = 3
}

// Cleaning choices of ES_CLEANING_OPTIONS, numbered as the ESSetup* frame builders of
// Module1.CleaningSetups.cs test them.
public enum ES_CleaningToolsOptions { ESCTO_ONEWIPE = 0, ESCTO_TWOWIPE = 1, ESCTO_CLEANINGSTICK = 2 }
public enum ES_PersonalProtectionOption { ESPPO_MOUTHMASK = 1, ESPPO_AIRHOOD_COVERSWITCH = 2 }
public enum ES_ClothColorOptions { ESCCO_BLUE = 0, ESCCO_LINT_FREE = 1, ESCCO_YELLOW = 2 }
public enum ES_CLEANING_TOOLS { CLEANTOOLS_DISPOSABLE_SPONGES = 0, CLEANTOOLS_WIPES = 1, CLEANTOOLS_BOTH = 2 }
public enum ES_CLOTH_COLOR { CLOTH_COLOR_WHITE = 0, CLOTH_COLOR_BLACK = 1, CLOTH_COLOR_BLUE = 2 }
public enum ES_PERSONAL_PROTECTION { PERSONALPROTECTION_GLOVES_AND_LAB_COAT = 1, PERSONALPROTECTION_GLOVES = 2 }

// Attribute values the flag setters ave...avk of Module1.CleaningStepsAtdToAvk.cs store.
namespace vc_attributes
{
	public enum YesNoMaybe { Unspecified = 0, Yes = 0x0fff001, No = 0x0ff0001, Maybe = 0x0fff101 }
	public enum AccessType { NoAccess = 0, Read = 1, Write = 2, ReadWrite = 3 }
}

partial class Module1
{
	internal const short INVALID_ICON_ID = -1;
	internal const int BUTTON_ICON_WIDTH = 43;
	internal const int BUTTON_ICON_HIGHT = 43;
	// GetDeviceCaps indices of the logical pixels per inch.
	internal const int LOGPIXELSX = 88;
	internal const int LOGPIXELSY = 90;
	internal const int BASE_SIXTEEN = 16;
	internal const int BYTE_SIZE = 8;

	// TH500 preheat value (nMkGetTh500Preheat / nMkSetTh500Preheat), the index into its preheat list:
	// kept in the MenuKey one profile, so that it goes into the file and onto the key with the menu.
	private static unsafe int vv
	{
		get { return ((_MK_MK1_PROFILE*)(pucMkAppGetKeyBuff() + 2024))->ucPreheat; }
		set { ((_MK_MK1_PROFILE*)(pucMkAppGetKeyBuff() + 2024))->ucPreheat = (byte)value; }
	}

	private static vc_attributes.YesNoMaybe ju, jz, jx;
	private static vc_attributes.AccessType jq, jy, jp, js;

	/// <summary>
	/// CRC16-CCITT (polynomial 0x1021, start value 0xFFFF, high bit first) over uwLength bytes.
	/// </summary>
	internal static unsafe ushort usGetCRC16(byte* pucData, ushort uwLength)
	{
		ushort u16Crc = 0xFFFF;
		int i;

		while (uwLength-- > 0)
		{
			u16Crc ^= (ushort)(*(pucData++) << 8);
			for (i = 0; i < 8; i++)
			{
				if ((u16Crc & 0x8000) != 0)
					u16Crc = (ushort)((u16Crc << 1) ^ 0x1021);
				else
					u16Crc = (ushort)(u16Crc << 1);
			}
		}
		return u16Crc;
	}

	/// <summary>
	/// 16-bit colour of the oven display: 5 bits red, 6 bits green, 5 bits blue.
	/// </summary>
	internal static ushort RGBto565(Color objColor)
	{
		return (ushort)(((objColor.R >> 3) << 11) | ((objColor.G >> 2) << 5) | (objColor.B >> 3));
	}

	/// <summary>
	/// Coding of the oven's text bytes for a language: UTF-8 for the languages drawn with the
	/// oven's Unicode font, else the Windows code page of the language's script.
	/// </summary>
	private static System.Text.Encoding encGetBtsEncoding(string szLanguage)
	{
		int nCodePage;

		if ((byte)_MC_BTS_FONTS.MC_BTS_UNICODE_FONT == ucMcGetBtsFontIndex(szLanguage))
		{
			return System.Text.Encoding.UTF8;
		}
		switch (szLanguage)
		{
			case "Russian":		nCodePage = 1251; break;
			case "Arabic":		nCodePage = 1256; break;
			case "Korean":		nCodePage = 949; break;
			case "Chinese":		nCodePage = 936; break;
			case "Hebrew":		nCodePage = 1255; break;
			case "Turkish":		nCodePage = 1254; break;
			case "Czech":
			case "Hungarian":
			case "Romanian":
			case "Serbian":		nCodePage = 1250; break;
			default:			nCodePage = 1252; break;
		}
		return System.Text.Encoding.GetEncoding(nCodePage);
	}

	/// <summary>
	/// True when the oven's font for the language can show the character: Korean by
	/// bIsCharMappedUnicode, the others when the character survives the language's coding.
	/// Control characters (backspace, CR, LF) are not mapped.
	/// </summary>
	internal static bool bIsCharMapped(char wcInChar, string szLanguage)
	{
		System.Text.Encoding objEncoding;

		if ("Korean" == szLanguage)
		{
			return bIsCharMappedUnicode(wcInChar, szLanguage);
		}
		if (wcInChar < ' ' || char.IsSurrogate(wcInChar))
		{
			return false;
		}
		objEncoding = encGetBtsEncoding(szLanguage);
		return wcInChar.ToString() == objEncoding.GetString(objEncoding.GetBytes(new char[] { wcInChar }));
	}

	/// <summary>
	/// Text in the oven's coding for the language, one char per byte (the callers copy each
	/// char as a byte and add the zero terminator).
	/// </summary>
	internal static string szSetBTSString(string szText, string szLanguage)
	{
		byte[] arubBytes;
		char[] arcChars;
		int i;

		if (null == szText)
		{
			return "";
		}
		arubBytes = encGetBtsEncoding(szLanguage).GetBytes(szText);
		arcChars = new char[arubBytes.Length];
		for (i = 0; i < arubBytes.Length; i++)
		{
			arcChars[i] = (char)arubBytes[i];
		}
		return new string(arcChars);
	}

	/// <summary>
	/// Reads a zero-terminated text in the oven's coding for the language (szSetBTSString
	/// reversed).
	/// </summary>
	internal static unsafe string szGetBTSString(byte* pucBtsString, string szLanguage)
	{
		int nLength = 0;
		byte[] arubBytes;

		while (0 != pucBtsString[nLength])
		{
			nLength++;
		}
		arubBytes = new byte[nLength];
		System.Runtime.InteropServices.Marshal.Copy((IntPtr)pucBtsString, arubBytes, 0, nLength);
		return encGetBtsEncoding(szLanguage).GetString(arubBytes);
	}

	internal static unsafe string szGetBTSString(sbyte* pcBtsString, string szLanguage)
	{
		return szGetBTSString((byte*)pcBtsString, szLanguage);
	}

	/// <summary>
	/// Finds the language whose own name (szGetLanguageName) the stored language name is, read in
	/// that language's coding. English when no language matches.
	/// </summary>
	internal static unsafe string szGetEmbeddedLanguage(byte* pucLanguageName)
	{
		string szLanguage;

		foreach (_BIC_LANGUAGES ubLanguageId in Enum.GetValues(typeof(_BIC_LANGUAGES)))
		{
			szLanguage = szGetBicLanguage(ubLanguageId);
			if (null != szLanguage &&
				0 == string.Compare(szGetLanguageName(szLanguage), szGetBTSString(pucLanguageName, szLanguage), StringComparison.OrdinalIgnoreCase))
			{
				return szLanguage;
			}
		}
		return "English";
	}

	internal static unsafe string szGetEmbeddedLanguage(sbyte* pcLanguageName)
	{
		return szGetEmbeddedLanguage((byte*)pcLanguageName);
	}

	// Mono's libgdiplus places the text of a printer page in points but lines in hundredths of an
	// inch; under Mono the page is drawn in points scaled to hundredths, so both agree (text comes
	// out at 72 % of its size).
	internal static void vSetPrintUnits(Graphics objGraphics)
	{
		if (null != Type.GetType("Mono.Runtime"))
		{
			objGraphics.PageUnit = GraphicsUnit.Point;
			objGraphics.ScaleTransform(0.72f, 0.72f);
		}
	}
}
