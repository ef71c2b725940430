using System;

// Module1 members that only the eikon oven part (MC_*) uses.
partial class Module1
{
    /// <summary>
    /// The seven temperature bands an eikon oven offers, in tenths of a degree Fahrenheit, in
    /// the order of the radio buttons rbTempBand0..6 (10 to 70 °C); 900 is the 50 °C default.
    /// </summary>
    internal static short[] pswGetTempBands()
    {
        return new short[] { 180, 360, 540, 720, 900, 1080, 1260 };
    }

    /// <summary>
    /// Text of a preheat label record (zero-terminated BTS buffer) in the given language.
    /// </summary>
    internal static unsafe string szGetBTSString(_MC_BTS_STRING stBtsString, string szLanguage)
    {
        return szGetBTSString((sbyte*)stBtsString.vBtsBuff, szLanguage);
    }

    /// <summary>
    /// Text of a language name record (zero-terminated BTS buffer) in the given language.
    /// </summary>
    internal static unsafe string szGetBTSString(_MC_BTS_NAME stBtsName, string szLanguage)
    {
        return szGetBTSString((sbyte*)stBtsName.vBtsBuff, szLanguage);
    }

    /// <summary>
    /// Language id of a language name record, as the oven stores it.
    /// </summary>
    internal static unsafe string szGetEmbeddedLanguage(_MC_BTS_NAME stBtsName)
    {
        return szGetEmbeddedLanguage((sbyte*)stBtsName.vBtsBuff);
    }
}
