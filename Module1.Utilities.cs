/*
 * Shared static helpers for the partial class Module1. They cover byte swapping and CRC-checked
 * binary record I/O over raw pointers, resizing, framing and comparing button icon bitmaps, unit
 * and temperature conversions, DPI scale factors, UTF-8 string conversion, and reading oven limits
 * and UI strings from Jet databases. They also parse Intel HEX files into a byte buffer and
 * validate or format preheat and stage-time values, with message boxes reporting failures.
 * bWriteDataRecord and bReadDataRecord share one layout: the data bytes, then a CRC16 written high
 * byte first. vReadSystemDPI fills the scale-factor fields that fGetHorizontalScale and
 * fGetVerticalScale read; until it runs, both getters return 1.
 */
using System;

partial class Module1
{
    /// <summary>
    /// Convert all 16 bit buffer values to big endian
    /// </summary>
    /// <param name="aruwBuf">array containing values to convert</param>
    /// <param name="uwSize">number of values to convert</param>
    internal static unsafe void vLibUtilLittleEndian(ushort* aruwBuf, ushort uwSize)
    {
        // Swaps the two bytes of each 16-bit value in place, for uwSize values; for example 0x1234
        // becomes 0x3412. A size of 0 leaves the buffer untouched.
        while (uwSize-- > 0)
        {
            // The original value is kept so the low byte can be moved up and the high byte moved
            // down after the first write has overwritten the slot.
            ushort u16Temp = *aruwBuf;
            *((short*)aruwBuf) = (short)(u16Temp << 8);
            *((short*)aruwBuf) |= (short)((u16Temp >> 8));

            aruwBuf++;
        }
    }

    /// <summary>
    /// Returns a new iX by iY bitmap with the whole source image scaled onto it; the source image
    /// is not changed.
    /// </summary>
    internal static System.Drawing.Image imgResizeImage(System.Drawing.Image Img, int iX, int iY)
    {
        System.Drawing.Bitmap bmp = null;
        System.Drawing.Graphics thumbGraph = null;

        thumbGraph = null;

        bmp = new System.Drawing.Bitmap(iX, iY);
        thumbGraph = System.Drawing.Graphics.FromImage(bmp);

        thumbGraph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        thumbGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        thumbGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        thumbGraph.DrawImage(Img, new System.Drawing.Rectangle(0, 0, iX, iY));

        return bmp;
    }

    /// <summary>
    /// Draws image onto the background bitmap itself, inset by 5 pixels on every side, and returns
    /// that same bitmap. For example, a 60x50 background gets the image in the rectangle at (5,5)
    /// with size 50x40.
    /// </summary>
    internal static System.Drawing.Image imgMergeButton(System.Drawing.Image image, System.Drawing.Bitmap bitmapBackGround)
    {
        System.Drawing.Graphics thumbGraph = null;

        thumbGraph = System.Drawing.Graphics.FromImage(bitmapBackGround);

        thumbGraph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        thumbGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        thumbGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        thumbGraph.DrawImage(image, new System.Drawing.Rectangle(5, 5, bitmapBackGround.Width - 10, bitmapBackGround.Height - 10));

        return bitmapBackGround;
    }

    /// <summary>
    /// Writes uwLength bytes from arubData to the writer, optionally followed by a CRC16 of those
    /// bytes. Returns false if any write throws, true otherwise.
    /// </summary>
    internal static unsafe bool bWriteDataRecord(byte* arubData, ushort uwLength, System.IO.BinaryWriter bwFile, bool bAddCheckSum)
    {
        ushort u16CheckSum = 0;
        byte ubWriteByte;

        // The CRC is taken from the start pointer because arubData is advanced by the write loop
        // below.
        byte* tempData = arubData;

        if (bAddCheckSum)
        {
            u16CheckSum = usGetCRC16(tempData, uwLength);
        }

        try
        {
            while (uwLength-- > 0)
            {
                ubWriteByte = *(arubData++);
                bwFile.Write(ubWriteByte);
            }

            if (bAddCheckSum)
            {
                // The checksum goes out high byte first, which is the order bReadDataRecord
                // reassembles it in.
                bwFile.Write((byte)((u16CheckSum >> 8) & 0xFF));
                bwFile.Write((byte)(u16CheckSum & 0xFF));
            }
        }
        catch (System.Exception eFile)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Fills uwLength bytes at arubData from the reader and, if asked, reads a trailing two-byte
    /// CRC and compares it with a CRC of the bytes just read. Returns false when a read throws (for
    /// example at end of stream) or when the CRCs differ; the buffer may already be partly or fully
    /// filled in that case.
    /// </summary>
    internal static unsafe bool bReadDataRecord(byte* arubData, ushort uwLength, System.IO.BinaryReader brFile, bool bGetCheckSum)
    {
        ushort u16CheckSum = 0;

        // The start pointer and the original length are saved because the read loop consumes both
        // arubData and uwLength.
        byte* tempData = arubData;
        ushort ChkLen = uwLength;

        try
        {
            while (uwLength-- > 0)
            {
                *(arubData) = brFile.ReadByte();

                arubData++;
            }

            if (bGetCheckSum)
            {
                //Combine the 2 checksum bytes to get 16bit unsigned value
                u16CheckSum = (ushort)((brFile.ReadByte() << 8) & 0xFF00);
                u16CheckSum |= (ushort)(brFile.ReadByte() & 0xFF);
            }

        }
        catch (System.Exception eFile)
        {
            return false;
        }

        if (bGetCheckSum)
        {
            //Get the checksum for the record
            ushort u16TempCheckSum = usGetCRC16(tempData, ChkLen);

            //If the 2 checksum values are not equal we have a failure
            if (u16TempCheckSum != u16CheckSum)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads four bytes as a big-endian 32-bit value: bytes 00 01 02 03 give 0x00010203, which is
    /// 66051.
    /// </summary>
    internal static unsafe uint unGetDWordVlaue(byte* pucBuffer)
    {
        uint unValue = (uint)(*(pucBuffer + 3) + *(pucBuffer + 2) * 256 + *(pucBuffer + 1) * 256 * 256 + (*pucBuffer) * 256 * 256 * 256);
        return unValue;
    }

    //check if Icon exist, return INVALID_ICON_ID if not found
    internal static short swIsIconExist(System.Drawing.Bitmap bmpIcon, System.Drawing.Bitmap[] arbmpIconsRepo)
    {
        System.Drawing.Color objectColor;
        short retVal = INVALID_ICON_ID;
        bool bFound = false;

        // Returns the index of the first non-null repository bitmap whose pixels match bmpIcon, or
        // INVALID_ICON_ID. Both bitmaps must be at least BUTTON_ICON_WIDTH by BUTTON_ICON_HIGHT,
        // or GetPixel throws.
        for (int i = 0; i < arbmpIconsRepo.Length; i++)
        {
            bool bPixleNotSame = false;
            if (arbmpIconsRepo[i] != null)
            {
                // Columns are visited in pairs moving out from the middle, at W/2 - j and W/2 + j.
                // With a width of 40, j = 0 reads column 20 twice and j = 19 reads columns 1 and
                // 39.
                for (int j = 0; j < (BUTTON_ICON_WIDTH / 2); j++)
                {
                    for (int k = 0; k < BUTTON_ICON_HIGHT; k++)
                    {
                        objectColor = bmpIcon.GetPixel(((BUTTON_ICON_WIDTH / 2) - j), k);
                        // Colours are compared after reduction to RGB565, so pixels that differ
                        // only in the low bits dropped by that reduction count as equal.
                        ushort usNewLeft = RGBto565(objectColor);
                        objectColor = arbmpIconsRepo[i].GetPixel(((BUTTON_ICON_WIDTH / 2) - j), k);
                        ushort usRepoLeft = RGBto565(objectColor);

                        objectColor = bmpIcon.GetPixel(j + (BUTTON_ICON_WIDTH / 2), k);
                        ushort usNewRight = RGBto565(objectColor);
                        objectColor = arbmpIconsRepo[i].GetPixel(j + (BUTTON_ICON_WIDTH / 2), k);
                        ushort usRepoRight = RGBto565(objectColor);

                        // A difference in either the left or the right pixel ends the match.
                        if ((usNewLeft != usRepoLeft) || (usNewRight != usRepoRight))
                        {
                            bPixleNotSame = true;
                            break;
                        }
                    }
                    if (bPixleNotSame)
                    {
                        break;
                    }

                }

                // Reached with no mismatch only after every compared column pair matched, so this
                // index is the result.
                if (!bPixleNotSame)
                {
                    bFound = true;
                    retVal = (short)i;
                    break;
                }
            }
        }
        if (bFound)
            return retVal;
        return INVALID_ICON_ID;
    }

    //replace transparent pixels with gray pixels
    internal static void vConvertTransparentColor(System.Drawing.Bitmap bmpImage)
    {
        System.Drawing.Color objectColor;

        // Changes the bitmap in place across the BUTTON_ICON_WIDTH by BUTTON_ICON_HIGHT area. Only
        // fully transparent pixels are replaced; partly transparent pixels keep their alpha.
        for (int j = 0; j < BUTTON_ICON_WIDTH; j++)
        {
            for (int k = 0; k < BUTTON_ICON_HIGHT; k++)
            {
                objectColor = bmpImage.GetPixel(j, k);
                //the transparent pixel has A=0
                if (objectColor.A == 0)
                {
                    objectColor = System.Drawing.Color.FromArgb(200, 200, 200);
                    bmpImage.SetPixel(j, k, objectColor);
                }
            }
        }
    }

    /// <summary>
    /// Computes (val - 320) * 5 / 9, adding 45 before the integer division by 90 to round. For
    /// example, 2120 gives (1800 * 50 + 45) / 90 = 1000. Zero and negative inputs return 0.
    /// </summary>
    internal static ushort uwZenneNiaTempBandFtoC(short val)
    {
        if (val > 0)      
          return (ushort)((((val - 320) * 50) + 45) / 90);
        else
            return 0;
    
    }

    internal static int nLibUtilConvertToFahrenheit(int TC)
    {
        // Computes TC * 1.8 + 32 with a float-precision factor and rounds to the nearest integer.
        // 100 gives 211.99999..., which rounds to 212.
        int iTempTemp = (int)Math.Round((1.7999999523162842 * (float)TC + 32), 0);
        return (int)iTempTemp;
    }

    internal static int nLibUtilConvertToCelsius(int TF)
    {
        // Computes (TF - 32) * 5/9 with a float-precision factor and rounds to the nearest
        // integer. 212 gives 100.0000047..., which rounds to 100.
        int iTemp = (int)Math.Round(0.5555555820465088 * ((float)TF - 32), 0);
        return (int)iTemp;
    }

    internal static double dLibUtilMilliLiterToFlOz(double dMilliLiter)
    {
        // Each conversion in this group rounds its result to one decimal place, so a round trip
        // need not return the input. For example, 10 cm gives 3.9 in, and 3.9 in gives back 9.9
        // cm.
        double dFlOz = dMilliLiter / 29.5735295625;
        return Math.Round(dFlOz, 1);
    }

    internal static double dLibUtilFlOzToMilliLiter(double dFlOz)
    {
        double dMilliLiter = dFlOz * 29.5735295625;
        return Math.Round(dMilliLiter, 1);
    }

    internal static double dLibUtilCentiMeterToInch(double dCentiMeter)
    {
        double dInch = dCentiMeter / 2.54;
        return Math.Round(dInch, 1);
    }

    internal static double dLibUtilInchToCentiMeter(double dInch)
    {
        double dCentiMeter = dInch * 2.54;
        return Math.Round(dCentiMeter, 1);
    }

    internal static double dLibUtilGramToOz(double dGram)
    {
        // For example, 100 g divided by 28.3495231 is 3.527..., which is returned as 3.5.
        double dOunce = dGram / 28.3495231;
        return Math.Round(dOunce, 1);
    }

    internal static double dLibUtilOzToGram(double dOunce)
    {
        double dGram = dOunce * 28.3495231;
        return Math.Round(dGram, 1);
    }

    internal static double dLibUtilOzToKg(double dOunce)
    {
        // For example, 100 oz divided by 35.2739619 is 2.834..., which is returned as 2.8.
        double dKg = dOunce / 35.2739619;
        return Math.Round(dKg, 1);
    }

    internal static double dLibUtilKgToOz(double dKg)
    {
        double dOunce = dKg * 35.2739619;
        return Math.Round(dOunce, 1);
    }
    //calculate the DPI of the monitor
    internal static void vReadSystemDPI(System.IntPtr pHandle)
    {
        // GetDeviceCaps takes a device context handle, so pHandle must be a DC and not a window
        // handle.
        int horizontalDPI = GetDeviceCaps(pHandle, LOGPIXELSX);
        int verticalDPI = GetDeviceCaps(pHandle, LOGPIXELSY);


        // The scale factor is measured against 96 DPI, so a 144 DPI screen gives 1.5. Both values
        // are stored in shared fields for the two getters below.
        fHorizontalScaleFactor = (float)(horizontalDPI / 96.0);
        fVerticalScaleFactor = (float)(verticalDPI / 96.0);
    }

    //return correct DPI value for width
    internal static float fGetHorizontalScale()
    {
        // Falls back to 1 while the factor is zero or negative, for example before vReadSystemDPI
        // has run.
        if (fHorizontalScaleFactor > 0)
            return fHorizontalScaleFactor;
        else
            return 1;
    }

    //return correct DPI value for height
    internal static float fGetVerticalScale()
    {
        if (fVerticalScaleFactor > 0)
            return fVerticalScaleFactor;
        else
            return 1;
    }

    internal static string convertUnicodeToUtf8(string unicodeString)
    {
        string returnString;
        System.Text.Encoding unicode = null;
        System.Text.Encoding utf8 = null;
        returnString = null;
        byte[] unicodeBytes = null;
        byte[] utf8Bytes = null;
        unicode = System.Text.Encoding.Unicode;
        utf8 = System.Text.Encoding.UTF8;

        returnString = "";
        // The text is encoded to UTF-16, converted to UTF-8 bytes, and then each byte becomes one
        // char. Non-ASCII characters therefore turn into several chars valued 0 to 255; for
        // example, "é" becomes the two chars U+00C3 and U+00A9.
        unicodeBytes = unicode.GetBytes(unicodeString);
        utf8Bytes = System.Text.Encoding.Convert(unicode, utf8, unicodeBytes);
        for (int i = 0; i < utf8Bytes.Length; i++)
        {
            returnString += (char)utf8Bytes[i];
        }

        return returnString;
    }

    internal static unsafe string convertUtf8ToUnicode(sbyte* utf8String)
    {
        int i;
        byte[] byteUTFBuffer;
        System.Text.Encoding unicode = null;
        char[] unicodeChars;
        byte[] byteUnicodeBuffer;
        System.Text.Encoding utf8 = null;

        byteUTFBuffer = null;
        byteUnicodeBuffer = null;
        unicodeChars = null;
        unicode = System.Text.Encoding.Unicode;
        utf8 = System.Text.Encoding.UTF8;
        // The buffer size comes from strlen on the raw pointer. That many bytes are copied one by
        // one before being decoded.
        byteUTFBuffer = new byte[strlen(utf8String)];

        i = 0;
        while (i < byteUTFBuffer.Length)
        {
            byteUTFBuffer[i] = (byte)*utf8String;
            ++utf8String;
            ++i;
        }
        // The bytes are decoded as UTF-8 through UTF-16 into a managed string. Invalid UTF-8
        // sequences become replacement characters under the default UTF8 encoding.
        byteUnicodeBuffer = System.Text.Encoding.Convert(utf8, unicode, byteUTFBuffer);
        unicodeChars = unicode.GetChars(byteUnicodeBuffer);

        return new string(unicodeChars);
    }

    internal static void vLoadBtsAppStrings(string szApplicationPath, MC_OVEN_CONFIGURATION clsOven, string[,] arszUIMessages)
    {
        System.Data.OleDb.OleDbConnection DBConn = null;
        int iIndex;
        string szOleDbCommand;
        string szTableName = null;
        System.Exception objECErrorReport = null;
        System.Data.OleDb.OleDbCommand myCommand = null;
        System.Data.OleDb.OleDbDataReader objOleDbDataReader = null;
        System.Exception objExceptionError = null;
        string result = null;
        string test = null;

        DBConn = new System.Data.OleDb.OleDbConnection();

        // szApplicationPath is concatenated directly, so it must end with a path separator.
        DBConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\" + "AppDatabase\\" + "MC_Ovens.mdb";

        //Select the sheet name according to oven model.
        if ("eikon e3" == clsOven.OvenModel ||
            "eikon e4" == clsOven.OvenModel ||
            "eikon e5" == clsOven.OvenModel ||
            "eikon e2s" == clsOven.OvenModel ||
            "eikon e2s star" == clsOven.OvenModel)
        {
            // An oven model not listed here leaves szTableName null. The query then has no table
            // name, ExecuteReader fails, the error is shown, and no strings are loaded.
            szTableName = "BTS_UI_APP_STRINGS_E4";
        }
        else if ("eikon e1s" == clsOven.OvenModel)
        {
            szTableName = "BTS_UI_APP_STRINGS_E1S";
        }
        else if ("eikon e4s" == clsOven.OvenModel)
        {
            szTableName = "BTS_UI_APP_STRINGS_E4S";
        }
        else if ("eikon e2" == clsOven.OvenModel ||
                 "eikon e6" == clsOven.OvenModel)
        {
            szTableName = "BTS_UI_APP_STRINGS_E2";
        }

        try
        {
            // A failed open is only reported and the method carries on. The command then fails too
            // and the read loop is skipped because the reader stays null.
            DBConn.Open();
        }
        catch (System.Exception objectEC)
        {
            objECErrorReport = objectEC;
            System.Windows.Forms.MessageBox.Show(objECErrorReport.Message);
        }
        // Builds MSGNO plus one column per configured language, named by Fonts[i].Language. With
        // languages L0 and L1 the query is "SELECT MSGNO, L0, L1 FROM table ORDER BY MSGNO ASC".
        szOleDbCommand = "SELECT " + "MSGNO" + ", ";

        for (iIndex = 0; iIndex < clsOven.LanguageCount; iIndex++)
        {
            szOleDbCommand += clsOven.Fonts[iIndex].Language;

            if ((clsOven.LanguageCount - 1) > iIndex)
            {
                szOleDbCommand += ", ";
            }
        }
        szOleDbCommand += (" FROM " + szTableName + " ORDER BY " + "MSGNO" + " ASC");

        try
        {
            myCommand = new System.Data.OleDb.OleDbCommand(szOleDbCommand, DBConn);

            objOleDbDataReader = myCommand.ExecuteReader();
        }
        catch (System.Exception objectEC)
        {
            objExceptionError = objectEC;
            System.Windows.Forms.MessageBox.Show(objExceptionError.Message);
        }

        while (objOleDbDataReader != null && objOleDbDataReader.Read())
        {
            for (iIndex = 0; iIndex < clsOven.LanguageCount; iIndex++)
            {
                int msgID;
                try
                {
                    // A cell that cannot be read as a string, such as a null value, throws here
                    // and is skipped. Its entry in arszUIMessages keeps its previous content.
                    msgID = objOleDbDataReader.GetInt32(0);
                    result = objOleDbDataReader.GetString(iIndex + 1);
                }
                catch (System.Exception objEC)
                {
                    continue;
                }

                // Literal backslash-n sequences stored in the database become real newlines before
                // the per-language conversion.
                result = result.Replace(@"\n", "\n");
                result = szSetBTSString(result, clsOven.Fonts[iIndex].Language);
                // Arabic strings are stored reversed, character by character, after conversion.
                if ("Arabic" == clsOven.Fonts[iIndex].Language)
                {
                    test = result;
                    result = "";

                    for (int i = test.Length - 1; i >= 0; --i)
                    {
                        result += test[i];
                    }
                }
                // MSGNO is used directly as the row index, so the first dimension must be larger
                // than the largest message number. The second dimension must be at least
                // LanguageCount.
                arszUIMessages[msgID, iIndex] = result;
            }
        }

        DBConn.Close();
    }

    /// <summary>
    /// Copies the recipe field by field into the existing destination objects. Both recipes need at
    /// least 4 Name entries and 6 Stage entries, each with at least 4 Instruct entries. All 6
    /// stages are copied whatever StageCount says.
    /// </summary>
    internal static void vCopyRecipe(MC_RECIPE clsDest, MC_RECIPE clsSource)
    {
        clsDest.IconIndex = clsSource.IconIndex;
        clsDest.StageCount = clsSource.StageCount;

        for (int j = 0; j < 4; j++)
        {
            clsDest.Name[j] = clsSource.Name[j];
        }

        for (int j = 0; j < 6; j++)
        {
            clsDest.Stage[j].FanSpeed = clsSource.Stage[j].FanSpeed;
            clsDest.Stage[j].Microwave = clsSource.Stage[j].Microwave;
            clsDest.Stage[j].Temp = clsSource.Stage[j].Temp;
            clsDest.Stage[j].Time = clsSource.Stage[j].Time;

            for (int cnt = 0; cnt < 4; cnt++)
            {
                clsDest.Stage[j].Instruct[cnt] = clsSource.Stage[j].Instruct[cnt];
            }
        }
    }

    internal static void vLoadOvenParameters(MC_OVEN_CONFIGURATION clsOven)
    {
        System.Data.OleDb.OleDbDataReader objOleDbDataReader = null;
        System.Exception objECErrorReport = null;
        System.Data.OleDb.OleDbCommand myCommand = null;
        string szApplicationPath = null;
        System.Data.OleDb.OleDbConnection DBConn = null;

        szApplicationPath = System.Windows.Forms.Application.ExecutablePath;

        // Keeps the executable path up to and including the last backslash, which gives the
        // application folder with a trailing separator.
        int nPos = szApplicationPath.LastIndexOf('\\');
        szApplicationPath = szApplicationPath.Remove(nPos + 1);

        DBConn = new System.Data.OleDb.OleDbConnection();

        DBConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\" + "AppDatabase\\" + "MC_Ovens.mdb";
        try
        {
            DBConn.Open();
        }
        catch (System.Exception objectEC)
        {
            objECErrorReport = objectEC;
            System.Windows.Forms.MessageBox.Show(objECErrorReport.Message);
            // If the database cannot be opened, clsOven is left unchanged.
            return;
        }

        if (null != clsOven.OvenModel)
        {
            try
            {
                // OleDb binds ? placeholders by position, so the parameter name passed below has
                // no effect on matching.
                myCommand = new System.Data.OleDb.OleDbCommand("select * from " + "OvensParameters" + " where " + "OvenModel" + " = ?", DBConn);
                myCommand.Parameters.AddWithValue("@OvenModel", clsOven.OvenModel);

                objOleDbDataReader = myCommand.ExecuteReader();
            }
            catch (System.Exception objectEC)
            {
                objECErrorReport = objectEC;
                System.Windows.Forms.MessageBox.Show(objECErrorReport.Message);
            }

            // Columns 1 to 6 are read by position as min/max temperature, microwave and fan. If
            // several rows match the model, the last row read wins.
            while (objOleDbDataReader != null && objOleDbDataReader.Read())
            {
                clsOven.MinTemp = (short)Convert.ToUInt16(objOleDbDataReader.GetValue(1));
                clsOven.MaxTemp = (short)Convert.ToUInt16(objOleDbDataReader.GetValue(2));
                clsOven.MinMicrowave = (sbyte)Convert.ToByte(objOleDbDataReader.GetValue(3));
                clsOven.MaxMicrowave = (sbyte)Convert.ToByte(objOleDbDataReader.GetValue(4));
                clsOven.MinFan = (sbyte)Convert.ToByte(objOleDbDataReader.GetValue(5));
                clsOven.MaxFan = (sbyte)Convert.ToByte(objOleDbDataReader.GetValue(6));
            }
        }

        if (objOleDbDataReader != null)
        {
            if (!objOleDbDataReader.IsClosed)
            {
                objOleDbDataReader.Close();
            }
        }

        DBConn.Close();
    }

    /// <summary>
    /// Drops trailing spaces but keeps leading ones. When bTowLines is set, a newline is inserted
    /// before the eleventh kept character; for example, "ABCDEFGHIJKL  " becomes "ABCDEFGHIJ\nKL".
    /// </summary>
    internal static string szCorrectNameFormat(string szInputName, bool bTowLines)
    {
        int i;
        string szBuffer = null;
        char[] charactersArray = null;
        szBuffer = "";
        int iTemp = 0;
        charactersArray = szInputName.ToCharArray();

        if (charactersArray.Length == 0)
        {
            return szBuffer;
        }
        // iTemp ends as the index of the last non-space character. For an all-space name it stays
        // 0, so one space is kept.
        for (i = 0; i < charactersArray.Length; i++)
        {
            if (charactersArray[i] != ' ')
            {
                iTemp = i;
            }
        }

        for (i = 0; i <= iTemp; i++)
        {
            if ((i == 10) && (bTowLines == true))
            {
                szBuffer += Convert.ToString('\n');
            }
            szBuffer += charactersArray[i];
        }

        return szBuffer;
    }

    internal static short swConvertADCToFahrenheit(short swADCValue)
    {
        // Linear map from the ADC reading, truncated toward zero: 1472 gives 0 and 1232 gives
        // (1232 - 1472) / -2.4 = 100.
        return (short)(float)((swADCValue - 1472.0) / -2.4f);
    }

    internal static short swConvertADCToCelsius(short swADCValue)
    {
        // Linear map from the ADC reading, truncated toward zero: 1395 gives 0 and 965 gives (965
        // - 1395) / -4.3 = 100.
        return (short)(float)((swADCValue - 1395.0) / -4.3f);
    }

    /// <summary>
    /// Parses an Intel HEX file line by line and writes data-record bytes into arucMenuKey2File at
    /// their absolute addresses. Returns true at an end-of-file record or at the end of the stream.
    /// Returns false on a bad start character, a checksum mismatch or any exception; bytes already
    /// written stay in the buffer.
    /// </summary>
    internal static bool bReadIntelHexFile(string szFilePath, byte[] arucMenuKey2File)
    {
        int nPrevRecType = 0;
        int nCounter;
        int nAddress;
        int nDataLength;
        int i;
        bool bDataRecord;
        char[] cChrArray;
        System.IO.StreamReader strMemDump = null;
        string szTemp = null;
        System.Exception err = null;
        byte[] arucIntelHexRecord = null;
        string sLine = null;

        cChrArray = null;
        arucIntelHexRecord = null;
        szTemp = null;
        err = null;

        // The reader is created outside the try, so a missing file throws to the caller rather
        // than returning false.
        strMemDump = new System.IO.StreamReader(szFilePath);
        try
        {
            while (!strMemDump.EndOfStream)
            {
                sLine = strMemDump.ReadLine();

                cChrArray = sLine.ToCharArray();

                //for the resulted array creation - char is 1 byte, record is 2 bytes of data.
                arucIntelHexRecord = new byte[cChrArray.Length / 2 + 1];

                // An empty line throws here on index 0, and the catch below reports it and returns
                // false.
                if (cChrArray[0] != ':')
                {
                    return false;
                }
                else
                {
                    arucIntelHexRecord[0] = (byte)cChrArray[0];
                }
                nCounter = 1;

                // Each pair of hex digits becomes one byte. The layout is index 1 for the data
                // length, 2 and 3 for the address, 4 for the record type, 5 onward for the data,
                // and 5 + length for the checksum.
                for (i = 1; i < (cChrArray.Length - 1); i = i + 2)
                {
                    szTemp = Convert.ToString(cChrArray[i]);
                    arucIntelHexRecord[nCounter] = (byte)(((Convert.ToByte(szTemp, BASE_SIXTEEN)) << 4) & 0xF0);
                    szTemp = Convert.ToString(cChrArray[i + 1]);
                    arucIntelHexRecord[nCounter] = (byte)((arucIntelHexRecord[nCounter] | ((Convert.ToByte(szTemp, BASE_SIXTEEN)))));
                    nCounter++;
                }

                nDataLength = arucIntelHexRecord[1];

                // The stored checksum must equal the two's-complement checksum computed over the
                // length, address, type and data bytes.
                if (ucCalculateIntelHexChecksum(arucIntelHexRecord) != arucIntelHexRecord[nDataLength + 5])
                {
                    return false;
                }

                bDataRecord = false;
                if (arucIntelHexRecord[4] == 0)
                {
                    //Actual data record
                    bDataRecord = true;
                }
                else if (arucIntelHexRecord[4] == 1)
                {
                    //End of Record
                    break;
                }
                else if (arucIntelHexRecord[4] == 4)
                {
                    //Extended linear address
                    nPrevRecType = arucIntelHexRecord[5] << BYTE_SIZE;
                    // A type 4 record sets the upper 16 address bits from its two data bytes. A
                    // later data record is moved up by that value times 65536, so a value of 1
                    // shifts offset 0x0010 to 0x10010.
                    nPrevRecType = nPrevRecType + arucIntelHexRecord[6];
                }
                else if (arucIntelHexRecord[4] == 5)
                {
                    // A type 5 record clears the upper address bits. Other record types change
                    // nothing and write no data.
                    nPrevRecType = 0;
                }

                //get the address
                nAddress = arucIntelHexRecord[2];
                nAddress = (nAddress << BYTE_SIZE);
                nAddress = nAddress + arucIntelHexRecord[3];
                nAddress = nAddress + (nPrevRecType * 65536);

                if (bDataRecord)
                {
                    for (nCounter = 0; nCounter < nDataLength; nCounter++)
                    {
                        // The absolute address must be inside arucMenuKey2File. Otherwise the
                        // write throws and the method returns false.
                        arucMenuKey2File[nCounter + nAddress] = arucIntelHexRecord[nCounter + 5];
                    }
                }
            }//end while

        }
        catch (System.Exception objectEC)
        {
            // Parse errors here are shown to the user, and the method returns false.
            err = objectEC;
            System.Windows.Forms.MessageBox.Show(err.Message);
            strMemDump.Close();
            return false;
        }
        strMemDump.Close();
        return true;
    }

    internal static byte ucCalculateIntelHexChecksum(byte[] arucRecord)
    {
        byte u8CheckSum = 0;
        int i = 0;

        // Adds the length, address, type and data bytes, wrapping at 256, then takes the two's
        // complement. For example, bytes 01 00 00 00 41 sum to 0x42, giving a checksum of 0xBE.
        for (i = 1; i <= (arucRecord[1] + 4); i++)
        {
            u8CheckSum += arucRecord[i];
        }

        u8CheckSum = (byte)(~u8CheckSum + 1);

        return u8CheckSum;
    }

    internal static string szGetMessageText(string szMessageID, string szLanguage, string szApplicationPath)
    {
        string sMsg = null;
        System.Data.OleDb.OleDbConnection DBConn = null;
        sMsg = null;
        System.Data.OleDb.OleDbDataReader objOleDbDataReader = null;
        System.Data.OleDb.OleDbCommand myCommand = null;
        objOleDbDataReader = null;

        DBConn = new System.Data.OleDb.OleDbConnection();

        // Looks up one message in MC_Language.mdb. szApplicationPath must end with a path
        // separator.
        DBConn.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "MC\\" + "AppDatabase\\" + "MC_Language.mdb";

        try
        {
            DBConn.Open();
        }
        catch (System.Exception objectEC)
        {
            sMsg = null;
            return sMsg;
        }

        try
        {
            // The language is inserted as a column name, while the message ID is bound as a
            // parameter.
            myCommand = new System.Data.OleDb.OleDbCommand("SELECT " + szLanguage + " FROM " + "UI_Languages" + " WHERE (" 
                    + "ObjectId" + "= ?)", DBConn);
            myCommand.Parameters.AddWithValue("@ObjectId", szMessageID);

            objOleDbDataReader = myCommand.ExecuteReader();
            // If no row matches, Read returns false and GetString throws. The catch then returns
            // null, as it does for a null cell or a missing column.
            objOleDbDataReader.Read();

            sMsg = objOleDbDataReader.GetString(0);
            
        }
        catch (System.Exception objectEC)
        {
            sMsg = null;
            return sMsg;
        }

        DBConn.Close();

        return sMsg;
    }

    internal static int nMkGetTh500Preheat()
    {
        // Returns the value most recently stored by nMkSetTh500Preheat.
        return vv;
    }

    internal static void nMkSetTh500Preheat(int p)
    {
        vv = p;
    }

    internal static unsafe bool bMkValidateMk2PreheatValue(int nValue)
    {
        bool bRes;
        // The profile is read from a fixed offset in the key buffer returned by
        // pucMkAppGetKeyBuff.
        _MK_MK2_PROFILE* pProfile = (_MK_MK2_PROFILE*)((byte*)pucMkAppGetKeyBuff() + 31504);

        // Profile type 1 accepts 100 to 275 and any other type accepts 212 to 525, and 0 is always
        // accepted. For example, with type 1, 300 shows "Value is High" and 50 shows "Value is
        // Low".
        if (1 == pProfile->ProfileType)
        {
            if (nValue > 275)
            {
                bRes = false;
                System.Windows.Forms.MessageBox.Show("Value is High");
            }
            else if ((nValue < 100) && (0 != nValue))
            {
                bRes = false;
                System.Windows.Forms.MessageBox.Show("Value is Low");
            }
            else bRes = true;
        }
        else
        {
            if (nValue > 525)
            {
                bRes = false;
                System.Windows.Forms.MessageBox.Show("Value is High");
            }
            else if ((nValue < 212) && (0 != nValue))
            {
                bRes = false;
                System.Windows.Forms.MessageBox.Show("Value is Low");
            }
            else bRes = true;
        }
        return bRes;
    }

    internal static bool bMkValidateStageTime(System.Windows.Forms.DateTimePicker pStageTime, int nMaxTime)
    {
        bool bRes;
        int crTime;
        System.DateTime pickerTime;

        System.DateTime dt = pStageTime.Value;
        pickerTime = pStageTime.Value;
        // Only the minutes and seconds of the picker value count, so hours are ignored. 02:30
        // gives 150 seconds, which fails when nMaxTime is 120; a time equal to nMaxTime passes.
        crTime = (dt.Minute * 60) + pickerTime.Second;
        if (nMaxTime < crTime)
        {
            bRes = false;
            System.Windows.Forms.MessageBox.Show("Value is High");
        }
        else bRes = true;
        return bRes;
    }

    internal static string szMkConvertSecToTimeString(short swTime)
    {
        string szTimeStr;
        szTimeStr = null;

        szTimeStr = "";

        // Formats seconds as MM:SS with zero padding, so 125 gives "02:05". Minutes are not
        // capped, so 3600 gives "60:00".
        short swConvert = (short)(swTime / 60);
        if (swConvert < 10)
        {
            szTimeStr += "0";
        }
        szTimeStr += Convert.ToString(swConvert) + ":";

        swConvert = (short)(swTime % 60);
        if (swConvert < 10)
        {
            szTimeStr += "0";
        }
        szTimeStr += Convert.ToString(swConvert);

        return szTimeStr;
    }

    internal static short swMkConvertTimeStringToSec(string szTime)
    {
        short swSec;
        string[] strParts = null;
        char[] arrChars = new char[1];

        arrChars[0] = ':';
        // "02:05" splits into "02" and "05", giving 125 seconds. Parts after the second are
        // ignored, so "1:2:3" gives 62.
        strParts = szTime.Split(arrChars);

        try
        {
            swSec = (short)(Convert.ToInt16(strParts[0]) * 60);
            swSec += Convert.ToInt16(strParts[1]);
        }
        catch (System.Exception e)
        {
            // A string without a colon, or with non-numeric parts, ends up here and returns -1.
            swSec = -1;
        }

        return swSec;
    }

    internal static bool bMkSaveBeforeClosing(System.Windows.Forms.Form frmMenuKey)
    {
        bool bReturn;

        // Returns false on Cancel or when saving fails, and true on No or after a successful save.
        System.Windows.Forms.DialogResult spRes = System.Windows.Forms.MessageBox.Show("Save File?", "Save...", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        if (System.Windows.Forms.DialogResult.Cancel == spRes)
        {
            bReturn = false;
        }
        else if (System.Windows.Forms.DialogResult.Yes == spRes)
        {
            // The form's ParentForm must be an MK_frmMdiParent; otherwise the as-cast yields null
            // and this call throws.
            if ((frmMenuKey.ParentForm as MenuConnect.MK_frmMdiParent).bSaveFile())
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
        }
        else
        {
            bReturn = true;
        }
        return bReturn;
    }
}
