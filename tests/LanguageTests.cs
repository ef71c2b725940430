/*
 * Checks Module1's three message text lookups against the language data beside the test assembly.
 * The first test compares known texts and the fallback to English for languages without texts of
 * their own. The second test scans every C# file under the parent folder for calls that pass a
 * literal id, and it requires a real text for each id in both languages.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class LanguageTests
{
	/// <summary>
	/// Folder of the assembly holding Module1, with a trailing slash, passed as the folder argument
	/// of every lookup.
	/// </summary>
	static readonly string szAppPath = Path.GetDirectoryName(typeof(Module1).Assembly.Location) + "/";

	[Fact]
	public void EachPartReadsItsSecondLanguageAndOtherLanguagesFallBackToEnglish()
	{
		Assert.Equal("¿Guardar el archivo?", Module1.szGetMessageText("MSG_SAVE_FILE", "Spanish", szAppPath));
		Assert.Equal("¿Guardar el archivo?", Module1.szEsGetMessageText("MSG_SAVE_FILE", "Spanish", szAppPath));
		// This lookup takes culture names such as "es-MX" rather than language names.
		Assert.Equal("¿Guardar el archivo?", Module1.FM_szGetErrorMessageText("MSG_SAVE_FILE", "es-MX", szAppPath));
		Assert.Equal("Save File?", Module1.FM_szGetErrorMessageText("MSG_SAVE_FILE", "en-US", szAppPath));
		// Languages without their own texts show the English ones rather than the ids.
		Assert.Equal("Save File?", Module1.szGetMessageText("MSG_SAVE_FILE", "French", szAppPath));
		Assert.Equal("Save File?", Module1.szEsGetMessageText("MSG_SAVE_FILE", "Serbian", szAppPath));
	}

	[Fact]
	public void EveryMessageTheCodeAsksHasAnEnglishAndASpanishText()
	{
		// The sources are searched from the folder above the test output, including all
		// subfolders.
		string szSource = Path.Combine(szAppPath, "..");
		foreach (string szFile in Directory.GetFiles(szSource, "*.cs", SearchOption.AllDirectories))
		{
			// Only ids written as string literals are captured; group 1 is the function name and
			// group 2 is the id.
			foreach (Match clsCall in Regex.Matches(File.ReadAllText(szFile), @"\b(szGetMessageText|szEsGetMessageText|FM_szGetErrorMessageText)\(\s*""(\w+)"""))
			{
				string szId = clsCall.Groups[2].Value;
				// Each function is asked in its own pair of language names.
				foreach (string szLanguage in clsCall.Groups[1].Value == "FM_szGetErrorMessageText" ? new[] { "en-US", "es-MX" } : new[] { "English", "Spanish" })
				{
					string szText = clsCall.Groups[1].Value == "szGetMessageText" ? Module1.szGetMessageText(szId, szLanguage, szAppPath)
						: clsCall.Groups[1].Value == "szEsGetMessageText" ? Module1.szEsGetMessageText(szId, szLanguage, szAppPath)
						: Module1.FM_szGetErrorMessageText(szId, szLanguage, szAppPath);
					// An empty text, or the id handed back unchanged, counts as missing, and the
					// failure names the file, the id and the language.
					Assert.True(!string.IsNullOrEmpty(szText) && szText != szId, Path.GetFileName(szFile) + ": " + szId + " in " + szLanguage);
				}
			}
		}
	}
}
