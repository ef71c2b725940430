/*
 * Converts editor flavor, mixin and cup records into fixed-layout byte records for two display
 * variants. It also gathers a recipe's distinct mixins, reads one template record from a data
 * file, looks up translated message text, and maps language names to ids, font groups and display
 * strings. The six copy methods write through raw pointers at hard-coded byte offsets: an id byte,
 * an icon byte, four per-language name slots, then fields specific to the record type. Their
 * 16-bit values are stored after usEndianSwap. Low-res variants pass each name through
 * szSetBTSString with the slot's font language and use 22-byte name slots, while mid-res variants
 * use convertUnicodeToUtf8 and 44-byte slots. The language helpers are plain lookups that share no
 * state with each other or with the copy methods.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Fills a low-res flavor record byte by byte, so the caller's buffer must hold at least 98
    /// bytes. The id is at 0 and the icon at 1, four 22-byte name slots fill 2..89, and product
    /// life, delay and three swapped 16-bit values take 90..97. stEsFlavor.Name and
    /// stCBRConfig.Fonts are indexed 0 to 3, so both need at least four entries.
    /// </summary>
    internal static unsafe void vEsCopyToLowResUiFlavor(_FLAVOR* stMcFlavor, ES_FLAVOR stEsFlavor, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _FLAVOR* stLowResUIFlavorPtr;
            int i;

            int j;
            string szConversionString = null;

            stLowResUIFlavorPtr = (_FLAVOR*)stMcFlavor;

            *(byte*)stLowResUIFlavorPtr = stEsFlavor.Id;

            *(sbyte*)((byte*)stLowResUIFlavorPtr + 1) = (sbyte)(stEsFlavor.IconIndex & 0xff);

            // Slot j starts at byte 2 + j*22; for j = 3 that is byte 68, and the slot ends at 89,
            // just before the product-life byte at 90.
            for (j = 0; j < 4; j++)
            {
                // A null name has nothing to convert, so its whole slot is written as 22 zero
                // bytes in the else branch.
                if (stEsFlavor.Name[j] != null)
                {
                    // The name is converted with the font language of the same slot index, so
                    // Name[j] always pairs with Fonts[j].
                    szConversionString = szSetBTSString(stEsFlavor.Name[j], stCBRConfig.Fonts[j].Language);

                    // At most 21 characters are copied, and the cast keeps only the low byte of
                    // each char. A 30-character result is cut to its first 21.
                    for (i = 0; (i < szConversionString.Length) && (i < 21); i++)
                    {
                        *(sbyte*)((byte*)stLowResUIFlavorPtr + 2 + (j * 22) + i) = (sbyte)szConversionString[i];
                    }

                    // Continues from where copying stopped and zero-fills to the slot end, so
                    // every slot ends with at least one zero byte and no earlier buffer content
                    // survives. A 5-character name gets 17 zeros.
                    for (; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIFlavorPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
                else
                {
                    // Null-name case: the full 22-byte slot is cleared so the record still has a
                    // defined, empty name for this language.
                    for (i = 0; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIFlavorPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
            }
            *(byte*)((byte*)stLowResUIFlavorPtr + 90) = stEsFlavor.ProductLife;

            *(byte*)((byte*)stLowResUIFlavorPtr + 91) = stEsFlavor.FlavorDelay;

            *(ushort*)((byte*)stLowResUIFlavorPtr + 92) = usEndianSwap(78);

            *(ushort*)((byte*)stLowResUIFlavorPtr + 94) = usEndianSwap(312);

            *(ushort*)((byte*)stLowResUIFlavorPtr + 96) = usEndianSwap((ushort)stEsFlavor.InitialWeight);
        }
    }
    /// <summary>
    /// Same record shape as the low-res flavor but with 44-byte name slots, so the buffer must hold
    /// at least 186 bytes. Names fill 2..177, product life is at 178, delay at 179, and three
    /// swapped 16-bit values take 180..185.
    /// </summary>
    internal static unsafe void vEsCopyToMidResUiFlavor(_MRUI_FLAVOR* stMcFlavor, ES_FLAVOR stEsFlavor, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _MRUI_FLAVOR* stMidResUIFlavorPtr;
            int i;

            int j;
            string szConversionString = null;

            stMidResUIFlavorPtr = (_MRUI_FLAVOR*)stMcFlavor;

            *(byte*)stMidResUIFlavorPtr = stEsFlavor.Id;

            *(byte*)((byte*)stMidResUIFlavorPtr + 1) = (byte)(stEsFlavor.IconIndex & 0xff);

            // Slot j starts at 2 + j*44; slot 3 covers bytes 134..177.
            for (j = 0; j < 4; j++)
            {
                if (stEsFlavor.Name[j] != null)
                {
                    // The converted string is copied char by char below, with each char narrowed
                    // to its low byte.
                    szConversionString = convertUnicodeToUtf8(stEsFlavor.Name[j]);

                    // Up to 43 characters are copied, leaving room for at least one trailing zero
                    // in the 44-byte slot.
                    for (i = 0; (i < szConversionString.Length) && (i < 43); i++)
                    {
                        *(byte*)((byte*)stMidResUIFlavorPtr + 2 + (j * 44) + i) = (byte)szConversionString[i];
                    }

                    // Zero-fills the rest of the slot from the stop index; a 10-character name
                    // gets 34 zeros.
                    for (; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUIFlavorPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
                else
                {
                    // A null name clears all 44 bytes of its slot.
                    for (i = 0; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUIFlavorPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
            }
            *(byte*)((byte*)stMidResUIFlavorPtr + 178) = stEsFlavor.ProductLife;

            *(byte*)((byte*)stMidResUIFlavorPtr + 179) = stEsFlavor.FlavorDelay;

            *(ushort*)((byte*)stMidResUIFlavorPtr + 180) = usEndianSwap(78);

            *(ushort*)((byte*)stMidResUIFlavorPtr + 182) = usEndianSwap(312);

            *(ushort*)((byte*)stMidResUIFlavorPtr + 184) = usEndianSwap((ushort)stEsFlavor.InitialWeight);
        }
    }
    /// <summary>
    /// Writes a low-res mixin record: id, icon byte, four 22-byte name slots at 2..89, the type
    /// byte at 90, then four 21-byte unit slots at 91..174. The buffer must therefore hold at least
    /// 175 bytes. Names and units both take the font language of their slot from stCBRConfig.Fonts.
    /// </summary>
    internal static unsafe void vEsCopyToLowResUiMixin(_MIXIN* stMcMixin, ES_MIXIN stEsMixin, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _MIXIN* stLowResUIMixinPtr;
            int i;

            int j;
            string szConversionString = null;

            stLowResUIMixinPtr = (_MIXIN*)stMcMixin;

            *(byte*)stLowResUIMixinPtr = stEsMixin.Id;

            *(sbyte*)((byte*)stLowResUIMixinPtr + 1) = (sbyte)(stEsMixin.IconIndex & 0xff);

            // Same name layout as the low-res flavor: slot j at 2 + j*22, ending at byte 89.
            for (j = 0; j < 4; j++)
            {
                if (stEsMixin.Name[j] != null)
                {
                    szConversionString = szSetBTSString(stEsMixin.Name[j], stCBRConfig.Fonts[j].Language);

                    // At most 21 name characters, each narrowed to a byte, followed by zero fill
                    // to 22.
                    for (i = 0; (i < szConversionString.Length) && (i < 21); i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 2 + (j * 22) + i) = (sbyte)szConversionString[i];
                    }

                    for (; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
                else
                {
                    for (i = 0; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
            }
            *(sbyte*)((byte*)stLowResUIMixinPtr + 90) = (sbyte)stEsMixin.Type;

            // Unit slot j starts at 91 + j*21, directly after the type byte; slot 3 covers bytes
            // 154..174, the last byte the record writes.
            for (j = 0; j < 4; j++)
            {
                if (stEsMixin.Units[j] != null)
                {
                    // Units use the same per-slot font language as the names, so Units[j] and
                    // Name[j] share Fonts[j].
                    szConversionString = szSetBTSString(stEsMixin.Units[j], stCBRConfig.Fonts[j].Language);

                    // At most 20 unit characters are copied, so each 21-byte unit slot keeps at
                    // least one zero byte.
                    for (i = 0; (i < szConversionString.Length) && (i < 20); i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 91 + (j * 21) + i) = (sbyte)szConversionString[i];
                    }

                    // Zero-fills from the stop index to 21; a 4-character unit gets 17 zeros.
                    for (; i < 21; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 91 + (j * 21) + i) = (sbyte)0;
                    }
                }
                else
                {
                    // A null unit string gives a slot of 21 zeros.
                    for (i = 0; i < 21; i++)
                    {
                        *(sbyte*)((byte*)stLowResUIMixinPtr + 91 + (j * 21) + i) = (sbyte)0;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Mid-res mixin record: 44-byte name slots at 2..177, type at 178, then four 21-byte unit
    /// slots at 179..262. The buffer must hold at least 263 bytes. Unit slots keep the 21-byte
    /// width of the low-res form while name slots double to 44.
    /// </summary>
    internal static unsafe void vEsCopyToMidResUiMixin(_MRUI_MIXIN* stMcMixin, ES_MIXIN stEsMixin, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _MRUI_MIXIN* stMidResUIMixinPtr;
            int i;

            int j;
            string szConversionString = null;

            stMidResUIMixinPtr = (_MRUI_MIXIN*)stMcMixin;

            *(byte*)stMidResUIMixinPtr = stEsMixin.Id;

            *(byte*)((byte*)stMidResUIMixinPtr + 1) = (byte)(stEsMixin.IconIndex & 0xff);

            // Name slot j starts at 2 + j*44, so the four slots end at byte 177 just before the
            // type byte.
            for (j = 0; j < 4; j++)
            {
                if (stEsMixin.Name[j] != null)
                {
                    szConversionString = convertUnicodeToUtf8(stEsMixin.Name[j]);

                    // Up to 43 characters per name, with the rest of the 44-byte slot zero-filled
                    // below.
                    for (i = 0; (i < szConversionString.Length) && (i < 43); i++)
                    {
                        *(byte*)((byte*)stMidResUIMixinPtr + 2 + (j * 44) + i) = (byte)szConversionString[i];
                    }

                    for (; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUIMixinPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
                else
                {
                    for (i = 0; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUIMixinPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
            }
            *(sbyte*)((byte*)stMidResUIMixinPtr + 178) = (sbyte)stEsMixin.Type;

            // Unit slot j starts at 179 + j*21; for j = 2 that is byte 221.
            for (j = 0; j < 4; j++)
            {
                if (stEsMixin.Units[j] != null)
                {
                    szConversionString = convertUnicodeToUtf8(stEsMixin.Units[j]);

                    // Copies at most 20 characters of the converted units, keeping a trailing zero
                    // in the 21-byte slot.
                    for (i = 0; (i < szConversionString.Length) && (i < 20); i++)
                    {
                        *(sbyte*)((byte*)stMidResUIMixinPtr + 179 + (j * 21) + i) = (sbyte)szConversionString[i];
                    }

                    for (; i < 21; i++)
                    {
                        *(sbyte*)((byte*)stMidResUIMixinPtr + 179 + (j * 21) + i) = (sbyte)0;
                    }
                }
                else
                {
                    for (i = 0; i < 21; i++)
                    {
                        *(sbyte*)((byte*)stMidResUIMixinPtr + 179 + (j * 21) + i) = (sbyte)0;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Writes a low-res cup record of 93 bytes: id, icon, four 22-byte name slots at 2..89, a
    /// swapped 16-bit volume at 90..91 and a one-byte height at 92. Volume and height are read in
    /// tenths, converted to US units and stored in tenths again.
    /// </summary>
    internal static unsafe void vEsCopyToLowResUiCup(_CUPS* stMcCup, ES_CUPS stEsCup, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _CUPS* stLowResUICupPtr;
            int i;

            int j;
            double dConversionVal;

            string szConversionString = null;

            stLowResUICupPtr = (_CUPS*)stMcCup;

            *(byte*)stLowResUICupPtr = stEsCup.Id;

            *(sbyte*)((byte*)stLowResUICupPtr + 1) = (sbyte)(stEsCup.IconIndex & 0xff);

            // Name slots follow the same 22-byte layout and zero padding as the flavor and mixin
            // records.
            for (j = 0; j < 4; j++)
            {
                if (stEsCup.Name[j] != null)
                {
                    szConversionString = szSetBTSString(stEsCup.Name[j], stCBRConfig.Fonts[j].Language);

                    for (i = 0; (i < szConversionString.Length) && (i < 21); i++)
                    {
                        *(sbyte*)((byte*)stLowResUICupPtr + 2 + (j * 22) + i) = (sbyte)szConversionString[i];
                    }

                    for (; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUICupPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
                else
                {
                    for (i = 0; i < 22; i++)
                    {
                        *(sbyte*)((byte*)stLowResUICupPtr + 2 + (j * 22) + i) = (sbyte)0;
                    }
                }
            }
            // Volume is held in tenths of a milliliter, so 4730 becomes 473.0 before conversion.
            // The converted value is multiplied by 10, truncated, cut to its low 16 bits and
            // byte-swapped. If the conversion returns 16.0, the record holds 160.
            dConversionVal = (double)stEsCup.Volume / 10;

            /* Convert milliliters to FlOz */
            dConversionVal = dLibUtilMilliLiterToFlOz(dConversionVal);

            *(ushort*)((byte*)stLowResUICupPtr + 90) = usEndianSwap((ushort)((uint)(dConversionVal * 10) & 0xFFFF));

            // Height is also in tenths, so 127 becomes 12.7 cm. After conversion it is stored in
            // tenths of an inch in a single byte that keeps only the low 8 bits: a result of 5.0
            // is stored as 50, and results of 25.6 or more lose their high bits.
            dConversionVal = (double)stEsCup.Height / 10;

            /* Convert Cm to Inch */
            dConversionVal = dLibUtilCentiMeterToInch(dConversionVal);

            *(sbyte*)((byte*)stLowResUICupPtr + 92) = (sbyte)((int)(uint)(dConversionVal * 10) & 0xFF);

        }
    }
    /// <summary>
    /// Mid-res cup record of 181 bytes. It uses the same volume and height encoding as the low-res
    /// cup, but after 44-byte name slots, so volume sits at 178..179 and height at 180.
    /// </summary>
    internal static unsafe void vEsCopyToMidResUiCup(_MRUI_CUPS* stMcCup, ES_CUPS stEsCup, ES_CONFIGURATION stCBRConfig)
    {
        unsafe
        {
            _MRUI_CUPS* stMidResUICupPtr;
            int i;

            int j;
            double dConversionVal;

            string szConversionString = null;

            stMidResUICupPtr = (_MRUI_CUPS*)stMcCup;

            *(byte*)stMidResUICupPtr = stEsCup.Id;

            *(byte*)((byte*)stMidResUICupPtr + 1) = (byte)(stEsCup.IconIndex & 0xff);

            // Name slot j starts at 2 + j*44; a null name clears all 44 bytes.
            for (j = 0; j < 4; j++)
            {
                if (stEsCup.Name[j] != null)
                {
                    szConversionString = convertUnicodeToUtf8(stEsCup.Name[j]);

                    // At most 43 characters per name, narrowed to bytes and zero-filled to 44.
                    for (i = 0; (i < szConversionString.Length) && (i < 43); i++)
                    {
                        *(byte*)((byte*)stMidResUICupPtr + 2 + (j * 44) + i) = (byte)szConversionString[i];
                    }

                    for (; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUICupPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
                else
                {
                    for (i = 0; i < 44; i++)
                    {
                        *(byte*)((byte*)stMidResUICupPtr + 2 + (j * 44) + i) = (byte)0;
                    }
                }
            }
            // Tenths of a milliliter become milliliters before the fluid-ounce conversion; the
            // result goes back to tenths, keeps its low 16 bits and is swapped.
            dConversionVal = (double)stEsCup.Volume / 10;

            /* Convert milliliters to FlOz */
            dConversionVal = dLibUtilMilliLiterToFlOz(dConversionVal);

            *(ushort*)((byte*)stMidResUICupPtr + 178) = usEndianSwap((ushort)((uint)(dConversionVal * 10) & 0xFFFF));

            // Height in tenths of a centimeter; stored as tenths of an inch in the one byte at
            // offset 180, low 8 bits only.
            dConversionVal = (double)stEsCup.Height / 10;

            /* Convert Cm to Inch */
            dConversionVal = dLibUtilCentiMeterToInch(dConversionVal);

            *(sbyte*)((byte*)stMidResUICupPtr + 180) = (sbyte)((int)(uint)(dConversionVal * 10) & 0xFF);
        }
    }

    /// <summary>
    /// Collects up to four distinct mixin ids, in the order first met, from the first four Mixins
    /// entries of each of the 16 programs. It writes them into stRecipe.SelectedMixins, and since
    /// that is an array, the writes land in the array the recipe refers to.
    /// </summary>
    internal static void vGetRecipeMixins(ES_RECIPE stRecipe)
    {
        int i;
        ES_MIX_PROGRAM stProgram;

        int j,k;
        byte[] ucTempMixinList = null;

        stProgram = null;

        // Slots never filled stay 254. Ids 254 and 255 are never added, so the fill value cannot
        // collide with a collected id in the duplicate check.
        ucTempMixinList = new byte[4];

        for (j = 0; j < 4; j++)
        {
            ucTempMixinList[j] = (byte)254;
        }

        // j counts collected ids and is also the next free slot; it never exceeds 4.
        j = 0;
        // Example: program 0 with Mixins {3, 255, 3, 254} and program 1 with {5, 7, 9, 3} give {3,
        // 5, 7, 9}. Any new id met later is dropped because j is already 4.
        for (i = 0; i < 16; i++)
        {
            stProgram = stRecipe.Program[i];

            // Values 255 and 254 are skipped, so they never enter the list.
            if ((stProgram.Mixins[0] != 255) && (stProgram.Mixins[0] != 254))
            {
                for (k = 0; k < 4; k++)
                {
                    // Stops at the first slot holding the same id, leaving k below 4 to mark a
                    // duplicate.
                    if (stProgram.Mixins[0] == ucTempMixinList[k])
                    {
                        break;
                    }
                }
                // k reaching 4 means no match was found; j < 4 keeps the write inside the
                // four-slot list.
                if ((k >= 4) && (j < 4))
                {
                    ucTempMixinList[j] = stProgram.Mixins[0];
                    j++;
                }
            }
            // This block and the next two repeat the same filter, duplicate check and append for
            // Mixins[1], [2] and [3]; only these four entries of a program are read.
            if ((stProgram.Mixins[1] != 255) && (stProgram.Mixins[1] != 254))
            {
                for (k = 0; k < 4; k++)
                {
                    if (stProgram.Mixins[1] == ucTempMixinList[k])
                    {
                        break;
                    }
                }
                if ((k >= 4) && (j < 4))
                {
                    ucTempMixinList[j] = stProgram.Mixins[1];
                    j++;
                }
            }
            if ((stProgram.Mixins[2] != 255) && (stProgram.Mixins[2] != 254))
            {
                for (k = 0; k < 4; k++)
                {
                    if (stProgram.Mixins[2] == ucTempMixinList[k])
                    {
                        break;
                    }
                }
                if ((k >= 4) && (j < 4))
                {
                    ucTempMixinList[j] = stProgram.Mixins[2];
                    j++;
                }
            }
            if ((stProgram.Mixins[3] != 255) && (stProgram.Mixins[3] != 254))
            {
                for (k = 0; k < 4; k++)
                {
                    if (stProgram.Mixins[3] == ucTempMixinList[k])
                    {
                        break;
                    }
                }
                if ((k >= 4) && (j < 4))
                {
                    ucTempMixinList[j] = stProgram.Mixins[3];
                    j++;
                }
            }
        }
        // Copies all four slots, including any 254 fill, so SelectedMixins needs at least four
        // entries.
        for (i = 0; i < 4; i++)
        {
            stRecipe.SelectedMixins[i] = ucTempMixinList[i];
        }
    }
    /// <summary>
    /// Reads template record nIndex from CUPTEMPLATES.dat in the user's local application data
    /// folder into the caller's buffer and returns true on success. Records are spaced 15646 bytes
    /// apart but 15644 bytes are read from each, so pstProgram must point to at least 15644
    /// writable bytes. Failures show a message box and return false.
    /// </summary>
    internal static unsafe bool bEsReadRecipeTemplate(int nIndex, _ES_PROGRAM_TEMPLATE* pstProgram)
    {
        unsafe
        {
            System.IO.FileStream oFileStreamPtr = null;
            bool bRetVal;

            System.IO.BinaryReader oPFileReadPtr = null;
            Exception exp = null;
            string sFileName = null;

            oFileStreamPtr = null;
            oPFileReadPtr = null;
            exp = null;

            // A negative index returns false without opening the file.
            if (nIndex < 0)
            {
                bRetVal = false;
            }
            else
            {
                // The path is built with backslash separators under the local application data
                // folder.
                sFileName = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\ES\\" + "CUPTEMPLATES.dat";

                try
                {
                    // The file is opened read-only and must already exist; a missing file throws
                    // into the catch below.
                    oFileStreamPtr = new System.IO.FileStream(sFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                    oPFileReadPtr = new System.IO.BinaryReader(oFileStreamPtr);
                    // Record nIndex starts at nIndex * 15646, so index 2 seeks to byte 31292.
                    oFileStreamPtr.Seek((long)(uint)(nIndex * 15646), System.IO.SeekOrigin.Begin);

                    // bReadDataRecord fills pstProgram from the reader. On false the reader and
                    // stream are closed here, because this branch returns before the closes that
                    // follow the try block.
                    if (!bReadDataRecord((byte*)pstProgram, 15644, oPFileReadPtr, true))
                    {
                        System.Windows.Forms.MessageBox.Show("Reading Failed");
                        oPFileReadPtr.Close();

                        oFileStreamPtr.Close();

                        bRetVal = false;
                        return bRetVal;
                    }

                }
                catch (Exception ex)
                {
                    // Any exception from opening, seeking or reading lands here, and the stream is
                    // closed only if it was created.
                    exp = ex;
                    System.Windows.Forms.MessageBox.Show(exp.Message);
                    if (oFileStreamPtr != null)
                    {
                        oFileStreamPtr.Close();
                    }

                    bRetVal = false;
                    return bRetVal;
                }
                // On the normal path the reader and then the stream are closed before success is
                // reported.
                oPFileReadPtr.Close();

                oFileStreamPtr.Close();

                bRetVal = true;
            }
            return bRetVal;
        }
    }
    /// <summary>
    /// Looks up the translation of szMessageID in the table named by szLanguage inside
    /// ES_Language.mdb under szApplicationPath. It returns null when the database cannot be opened
    /// or the lookup throws.
    /// </summary>
    internal static string szEsGetMessageText(string szMessageID, string szLanguage, string szApplicationPath)
    {
        string szMessageText;

        System.Data.OleDb.OleDbConnection oConnectionPtr = null; ;
        szMessageText = null;

        string szQuery = null;
        System.Data.OleDb.OleDbDataReader oDataReaderPtr = null;
        System.Data.OleDb.OleDbCommand oCommandPtr = null;
        oDataReaderPtr = null;

        oConnectionPtr = new System.Data.OleDb.OleDbConnection();
        // szApplicationPath is joined directly with the relative folder, so it must already end
        // with a path separator.
        oConnectionPtr.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
        try
        {
            // If the database file is missing or the provider cannot open it, the method returns
            // null at once.
            oConnectionPtr.Open();
        }
        catch (Exception)
        {
            szMessageText = null;
            return szMessageText;
        }

        try
        {
            // The language becomes a table name, which cannot be passed as a parameter, so it is
            // bracket-quoted with any ']' doubled. The message id is bound as a positional OLE DB
            // parameter instead. A null szLanguage throws here and also ends in a null return.
            szQuery = "SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)";
            oCommandPtr = new System.Data.OleDb.OleDbCommand(szQuery, oConnectionPtr);
            oCommandPtr.Parameters.AddWithValue("?", szMessageID);
            oDataReaderPtr = oCommandPtr.ExecuteReader();
            // When Read finds no matching row, the following GetString throws, and the catch turns
            // that into a null return; a database null in the column throws there as well.
            oDataReaderPtr.Read();
            szMessageText = oDataReaderPtr.GetString(0);
        }
        catch (Exception)
        {
            // The connection is closed before returning, since this branch skips the close at the
            // end.
            szMessageText = null;
            oConnectionPtr.Close();

            return szMessageText;
        }

        oConnectionPtr.Close();

        return szMessageText;
    }

    /// <summary>
    /// Reports whether a character falls in the ranges accepted for Korean: printable ASCII from
    /// space to 0x7F, the Hangul syllable block 0xAC00..0xD7A3, or the Hangul compatibility jamo
    /// 0x3131..0x318E. For every other language it returns false, whatever the character.
    /// </summary>
    internal static bool bIsCharMappedUnicode(char wcInChar, string szLanguage)
    {
        bool bRetVal = false;

        if ("Korean" == szLanguage)
        {
            if ((wcInChar >= ' ') && (wcInChar <= 0x7F))
            {
                bRetVal = true;
            }
            else if (((wcInChar >= 0xAC00) && (wcInChar <= 0xD7A3)) || ((wcInChar >= 0x3131) && (wcInChar <= 0x318E)))
            {
                bRetVal = true;
            }
        }

        return bRetVal;
    }
    /// <summary>
    /// Groups languages into four BTS font kinds. Thai, Japanese and Polish use the unicode font,
    /// Korean and Russian the SB font, Chinese and Arabic the DB font, and any other name,
    /// including null, needs none. Comparisons are exact and case-sensitive, so "thai" falls to the
    /// last case.
    /// </summary>
    internal static byte ucMcGetBtsFontIndex(string szLanguage)
    {
        byte ucRetVal;

        if (("Thai" == szLanguage) || ("Japanese" == szLanguage) || ("Polish" == szLanguage))
        {
            ucRetVal = (byte)_MC_BTS_FONTS.MC_BTS_UNICODE_FONT;
        }
        else if (("Korean" == szLanguage) || ("Russian" == szLanguage))
        {
            ucRetVal = (byte)_MC_BTS_FONTS.MC_BTSSB_FONT;
        }
        else if (("Chinese" == szLanguage) || ("Arabic" == szLanguage))
        {
            ucRetVal = (byte)_MC_BTS_FONTS.MC_BTSDB_FONT;
        }
        else
        {
            ucRetVal = (byte)_MC_BTS_FONTS.MC_NO_BTS_FONT_NEEDED;
        }
        return ucRetVal;
    }
    internal static byte ucEsGetBtsFontIndex(string szLanguage)
    {
        byte ucRetVal = 0;

        return ucRetVal;
    }
    /// <summary>
    /// Maps a language name to its Eikon enum value by exact, case-sensitive match over 19 names.
    /// Anything else, including null, gives the enum cast of -1.
    /// </summary>
    internal static _EIKON_LANGUAGES ubGetEikonLanguageId(string szLanguage)
    {
        _EIKON_LANGUAGES ubRetVal;

        if ("English" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_ENGLISH;
        }
        else if ("Spanish" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_SPANISH;
        }
        else if ("Portuguese" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_PORTUGUESE;
        }
        else if ("French" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_FRENCH;
        }
        else if ("German" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_GERMAN;
        }
        else if ("Dutch" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_DUTCH;
        }
        else if ("Danish" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_DANISH;
        }
        else if ("Italian" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_ITALIAN;
        }
        else if ("Russian" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_RUSSIAN;
        }
        else if ("Polish" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_POLISH;
        }
        else if ("Finnish" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_FINNISH;
        }
        else if ("Swedish" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_SWEDISH;
        }
        else if ("Norwegian" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_NORWEGIAN;
        }
        else if ("Arabic" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_ARABIC;
        }
        else if ("Thai" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_THAI;
        }
        else if ("Korean" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_KOREAN;

        }
        else if ("Japanese" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_JAPANESE;
        }
        else if ("Chinese" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_CHINESE;
        }
        else if ("FrCanadian" == szLanguage)
        {
            ubRetVal = _EIKON_LANGUAGES.EIKON_FRENCHCANADIAN;
        }
        else
        {
            // -1 marks an unrecognised name so callers can test for it.
            ubRetVal = (_EIKON_LANGUAGES)(-1);
        }
        return ubRetVal;
    }
    /// <summary>
    /// Inverse of ubGetEikonLanguageId: each of the 19 values maps back to the same name string,
    /// and any other value, including -1, gives null.
    /// </summary>
    internal static string szGetEikonLanguage(_EIKON_LANGUAGES ubLanguageId)
    {
        string szRetVal;

        if (_EIKON_LANGUAGES.EIKON_ENGLISH == ubLanguageId)
        {
            szRetVal = "English";
        }
        else if (_EIKON_LANGUAGES.EIKON_SPANISH == ubLanguageId)
        {
            szRetVal = "Spanish";
        }
        else if (_EIKON_LANGUAGES.EIKON_PORTUGUESE == ubLanguageId)
        {
            szRetVal = "Portuguese";
        }
        else if (_EIKON_LANGUAGES.EIKON_FRENCH == ubLanguageId)
        {
            szRetVal = "French";
        }
        else if (_EIKON_LANGUAGES.EIKON_GERMAN == ubLanguageId)
        {
            szRetVal = "German";
        }
        else if (_EIKON_LANGUAGES.EIKON_DUTCH == ubLanguageId)
        {
            szRetVal = "Dutch";
        }
        else if (_EIKON_LANGUAGES.EIKON_DANISH == ubLanguageId)
        {
            szRetVal = "Danish";
        }
        else if (_EIKON_LANGUAGES.EIKON_ITALIAN == ubLanguageId)
        {
            szRetVal = "Italian";
        }
        else if (_EIKON_LANGUAGES.EIKON_RUSSIAN == ubLanguageId)
        {
            szRetVal = "Russian";
        }
        else if (_EIKON_LANGUAGES.EIKON_POLISH == ubLanguageId)
        {
            szRetVal = "Polish";
        }
        else if (_EIKON_LANGUAGES.EIKON_FINNISH == ubLanguageId)
        {
            szRetVal = "Finnish";
        }
        else if (_EIKON_LANGUAGES.EIKON_SWEDISH == ubLanguageId)
        {
            szRetVal = "Swedish";
        }
        else if (_EIKON_LANGUAGES.EIKON_NORWEGIAN == ubLanguageId)
        {
            szRetVal = "Norwegian";
        }
        else if (_EIKON_LANGUAGES.EIKON_ARABIC == ubLanguageId)
        {
            szRetVal = "Arabic";
        }
        else if (_EIKON_LANGUAGES.EIKON_THAI == ubLanguageId)
        {
            szRetVal = "Thai";
        }
        else if (_EIKON_LANGUAGES.EIKON_KOREAN == ubLanguageId)
        {
            szRetVal = "Korean";
        }
        else if (_EIKON_LANGUAGES.EIKON_JAPANESE == ubLanguageId)
        {
            szRetVal = "Japanese";
        }
        else if (_EIKON_LANGUAGES.EIKON_CHINESE == ubLanguageId)
        {
            szRetVal = "Chinese";
        }
        else if (_EIKON_LANGUAGES.EIKON_FRENCHCANADIAN == ubLanguageId)
        {
            szRetVal = "FrCanadian";
        }
        else
        {
            szRetVal = null;
        }
        return szRetVal;
    }
    /// <summary>
    /// Same matching as the Eikon version for the same 19 names, plus Hebrew, Czech, Hungarian,
    /// Romanian, Serbian and Turkish, 25 names in all. Unknown names map to the enum cast of -1.
    /// </summary>
    internal static _BIC_LANGUAGES ubGetBicLanguageId(string szLanguage)
    {
        _BIC_LANGUAGES ubRetVal;

        if ("English" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_ENGLISH;
        }
        else if ("Spanish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_SPANISH;
        }
        else if ("Portuguese" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_PORTUGUESE;
        }
        else if ("French" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_FRENCH;
        }
        else if ("German" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_GERMAN;
        }
        else if ("Dutch" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_DUTCH;
        }
        else if ("Danish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_DANISH;
        }
        else if ("Italian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_ITALIAN;
        }
        else if ("Russian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_RUSSIAN;
        }
        else if ("Polish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_POLISH;
        }
        else if ("Finnish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_FINNISH;
        }
        else if ("Swedish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_SWEDISH;
        }
        else if ("Norwegian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_NORWEGIAN;
        }
        else if ("Arabic" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_ARABIC;
        }
        else if ("Thai" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_THAI;
        }
        else if ("Korean" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_KOREAN;
        }
        else if ("Japanese" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_JAPANESE;
        }
        else if ("Chinese" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_CHINESE;
        }
        else if ("FrCanadian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_FRENCHCANADIAN;
        }
        else if ("Hebrew" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_HEBREW;
        }
        else if ("Czech" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_CZECH;
        }
        else if ("Hungarian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_HUNGARIAN;
        }
        else if ("Romanian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_ROMANIAN;
        }
        else if ("Serbian" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_SERBIAN;
        }
        else if ("Turkish" == szLanguage)
        {
            ubRetVal = _BIC_LANGUAGES.BIC_TURKISH;
        }
        else
        {
            ubRetVal = (_BIC_LANGUAGES)(-1);
        }
        return ubRetVal;
    }
    /// <summary>
    /// Inverse of ubGetBicLanguageId over the same 25 languages; any other value gives null.
    /// </summary>
    internal static string szGetBicLanguage(_BIC_LANGUAGES ubLanguageId)
    {
        string szRetVal;

        if (_BIC_LANGUAGES.BIC_ENGLISH == ubLanguageId)
        {
            szRetVal = "English";
        }
        else if (_BIC_LANGUAGES.BIC_SPANISH == ubLanguageId)
        {
            szRetVal = "Spanish";
        }
        else if (_BIC_LANGUAGES.BIC_PORTUGUESE == ubLanguageId)
        {
            szRetVal = "Portuguese";
        }
        else if (_BIC_LANGUAGES.BIC_FRENCH == ubLanguageId)
        {
            szRetVal = "French";
        }
        else if (_BIC_LANGUAGES.BIC_GERMAN == ubLanguageId)
        {
            szRetVal = "German";
        }
        else if (_BIC_LANGUAGES.BIC_DUTCH == ubLanguageId)
        {
            szRetVal = "Dutch";
        }
        else if (_BIC_LANGUAGES.BIC_DANISH == ubLanguageId)
        {
            szRetVal = "Danish";
        }
        else if (_BIC_LANGUAGES.BIC_ITALIAN == ubLanguageId)
        {
            szRetVal = "Italian";
        }
        else if (_BIC_LANGUAGES.BIC_RUSSIAN == ubLanguageId)
        {
            szRetVal = "Russian";
        }
        else if (_BIC_LANGUAGES.BIC_POLISH == ubLanguageId)
        {
            szRetVal = "Polish";
        }
        else if (_BIC_LANGUAGES.BIC_FINNISH == ubLanguageId)
        {
            szRetVal = "Finnish";
        }
        else if (_BIC_LANGUAGES.BIC_SWEDISH == ubLanguageId)
        {
            szRetVal = "Swedish";
        }
        else if (_BIC_LANGUAGES.BIC_NORWEGIAN == ubLanguageId)
        {
            szRetVal = "Norwegian";
        }
        else if (_BIC_LANGUAGES.BIC_ARABIC == ubLanguageId)
        {
            szRetVal = "Arabic";
        }
        else if (_BIC_LANGUAGES.BIC_THAI == ubLanguageId)
        {
            szRetVal = "Thai";
        }
        else if (_BIC_LANGUAGES.BIC_KOREAN == ubLanguageId)
        {
            szRetVal = "Korean";
        }
        else if (_BIC_LANGUAGES.BIC_JAPANESE == ubLanguageId)
        {
            szRetVal = "Japanese";
        }
        else if (_BIC_LANGUAGES.BIC_CHINESE == ubLanguageId)
        {
            szRetVal = "Chinese";
        }
        else if (_BIC_LANGUAGES.BIC_FRENCHCANADIAN == ubLanguageId)
        {
            szRetVal = "FrCanadian";
        }
        else if (_BIC_LANGUAGES.BIC_HEBREW == ubLanguageId)
        {
            szRetVal = "Hebrew";
        }
        else if (_BIC_LANGUAGES.BIC_CZECH == ubLanguageId)
        {
            szRetVal = "Czech";
        }
        else if (_BIC_LANGUAGES.BIC_HUNGARIAN == ubLanguageId)
        {
            szRetVal = "Hungarian";
        }
        else if (_BIC_LANGUAGES.BIC_ROMANIAN == ubLanguageId)
        {
            szRetVal = "Romanian";
        }
        else if (_BIC_LANGUAGES.BIC_SERBIAN == ubLanguageId)
        {
            szRetVal = "Serbian";
        }
        else if (_BIC_LANGUAGES.BIC_TURKISH == ubLanguageId)
        {
            szRetVal = "Turkish";
        }
        else
        {
            szRetVal = null;
        }
        return szRetVal;
    }
    /// <summary>
    /// Returns a fixed display string for each of the 25 language keys also accepted by
    /// ubGetBicLanguageId, or null for any other key, including null. Matching is exact and
    /// case-sensitive.
    /// </summary>
    internal static string szGetLanguageName(string szLanguage)
    {
        string szRetVal;

        if ("English" == szLanguage)
        {
            szRetVal = "ENGLISH";
        }
        else if ("Spanish" == szLanguage)
        {
            szRetVal = "ESPAÑOL";
        }
        else if ("Portuguese" == szLanguage)
        {
            szRetVal = "PORTUGUÊS";
        }
        else if ("French" == szLanguage)
        {
            szRetVal = "FRANÇAIS";
        }
        else if ("German" == szLanguage)
        {
            szRetVal = "DEUTSCH";
        }
        else if ("Dutch" == szLanguage)
        {
            szRetVal = "NEDERLANDS";
        }
        else if ("Danish" == szLanguage)
        {
            szRetVal = "DANSK";
        }
        else if ("Italian" == szLanguage)
        {
            szRetVal = "ITALIANO";
        }
        else if ("Russian" == szLanguage)
        {
            szRetVal = "РУССКИЙ";
        }
        else if ("Polish" == szLanguage)
        {
            szRetVal = "POLSKI";
        }
        else if ("Finnish" == szLanguage)
        {
            szRetVal = "SUOMI";
        }
        else if ("Swedish" == szLanguage)
        {
            szRetVal = "SVENSKA";
        }
        else if ("Norwegian" == szLanguage)
        {
            szRetVal = "NORSK";
        }
        else if ("Arabic" == szLanguage)
        {
            szRetVal = "\x0639\x0631\x0628\x064a";
        }
        else if ("Thai" == szLanguage)
        {
            szRetVal = "\x0e44\x0e17\x0e22";
        }
        else if ("Korean" == szLanguage)
        {
            szRetVal = "\xd55c\xad6d\xc5b4";
        }
        else if ("Japanese" == szLanguage)
        {
            szRetVal = "\x65e5\x672c\x8a9e";
        }
        else if ("Chinese" == szLanguage)
        {
            szRetVal = "\x4e2d\x6587";
        }
        else if ("FrCanadian" == szLanguage)
        {
            szRetVal = "FR-CANADIAN";
        }
        else if ("Hebrew" == szLanguage)
        {
            szRetVal = "\x05e2\x05d1\x05e8\x05d9\x05ea";
        }
        else if ("Czech" == szLanguage)
        {
            szRetVal = "\x010cESK\x00c1";
        }
        else if ("Hungarian" == szLanguage)
        {
            szRetVal = "MAGYAR";
        }
        else if ("Romanian" == szLanguage)
        {
            szRetVal = "ROMÂNĂ";
        }
        else if ("Serbian" == szLanguage)
        {
            szRetVal = "SRPSKI";
        }
        else if ("Turkish" == szLanguage)
        {
            szRetVal = "T\x00dcRK";
        }
        else
        {
            szRetVal = null;
        }
        return szRetVal;
    }
    /// <summary>
    /// Swaps the two bytes of a 16-bit value. x &gt;&gt; 8 moves the high byte down and x &lt;&lt;
    /// 8 moves the low byte up, and the cast drops bits shifted past 16, so 0x1234 becomes 0x3412.
    /// Applying it twice gives back the original value.
    /// </summary>
    internal static ushort usEndianSwap(ushort x)
    {
        x = (ushort)((x >> 8) | (x << 8));
        return x;
    }
    /// <summary>
    /// Reverses the four bytes of a 32-bit value. The plain 24-bit shifts move the two end bytes
    /// and the masked 8-bit shifts swap the middle two, so 0x11223344 becomes 0x44332211.
    /// </summary>
    internal static uint unEndianSwap(uint x)
    {
        x = (uint)((x >> 24) |
                      ((x << 8) & 0x00FF0000) |
                      ((x >> 8) & 0x0000FF00) |
                      (x << 24));
        return x;
    }
}
