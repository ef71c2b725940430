using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// Module1 members used only by the legacy oven forms (MK_*): the shared menu key image, the option
// tables of the editors, the ADC conversions, blank keys and the hex file writer.
partial class Module1
{
    // One image serves both layouts: MenuKey2 (32 KiB, profile at 31504) and MenuKey one (2 KiB,
    // profile at 2024).
    internal const int MK_MK2_KEY_SIZE = 32768;
    internal const int MK_MK1_KEY_SIZE = 2048;

    private static IntPtr lpMkKeyBuff = IntPtr.Zero;
    private static IntPtr lpMkZenneniaLogo = IntPtr.Zero;
    private static IntPtr[] arlpMkTables = new IntPtr[13];

    internal static unsafe byte* pucMkAppGetKeyBuff()
    {
        if (IntPtr.Zero == lpMkKeyBuff)
        {
            lpMkKeyBuff = Marshal.AllocHGlobal(MK_MK2_KEY_SIZE);
            Marshal.Copy(new byte[MK_MK2_KEY_SIZE], 0, lpMkKeyBuff, MK_MK2_KEY_SIZE);
        }
        return (byte*)lpMkKeyBuff;
    }

    /// <summary>
    /// Builds table nTable once as a null-terminated array of null-terminated byte strings; the
    /// block stays allocated for the life of the program.
    /// </summary>
    private static unsafe byte** ppucMkAppTable(int nTable, params string[] arszItems)
    {
        int i;
        if (IntPtr.Zero == arlpMkTables[nTable])
        {
            IntPtr* plpTable = (IntPtr*)Marshal.AllocHGlobal((arszItems.Length + 1) * IntPtr.Size);
            for (i = 0; i < arszItems.Length; i++)
            {
                plpTable[i] = Marshal.StringToHGlobalAnsi(arszItems[i]);
            }
            plpTable[i] = IntPtr.Zero;
            arlpMkTables[nTable] = (IntPtr)plpTable;
        }
        return (byte**)arlpMkTables[nTable];
    }

    // Entries from nFirst to nLast in steps of nStep, each followed by szSuffix.
    private static string[] arszMkRange(int nFirst, int nLast, int nStep, string szSuffix)
    {
        string[] arszItems = new string[(nLast - nFirst) / nStep + 1];
        for (int i = 0; i < arszItems.Length; i++)
        {
            arszItems[i] = Convert.ToString(nFirst + i * nStep) + szSuffix;
        }
        return arszItems;
    }

    // The Celsius tables hold the same temperatures as the Fahrenheit ones, so a program keeps its
    // table index when the unit changes.
    private static string[] arszMkFahrenheitToCelsius(string[] arszFahrenheit)
    {
        string[] arszItems = new string[arszFahrenheit.Length];
        for (int i = 0; i < arszItems.Length; i++)
        {
            arszItems[i] = Convert.ToString((int)Math.Round((Convert.ToInt32(arszFahrenheit[i]) - 32) / 1.8));
        }
        return arszItems;
    }

    internal static unsafe byte** pucMkAppGetMenuKeyOnePwr()
    {
        return ppucMkAppTable(0, arszMkRange(0, 100, 10, "%"));
    }

    internal static unsafe byte** pucMkAppGetMenuKeyOne400TempF()
    {
        return ppucMkAppTable(1, arszMkRange(200, 450, 25, ""));
    }

    internal static unsafe byte** pucMkAppGetMenuKeyOne400TempC()
    {
        return ppucMkAppTable(2, arszMkFahrenheitToCelsius(arszMkRange(200, 450, 25, "")));
    }

    internal static unsafe byte** pucMkAppGetMenuKeyOne500TempF()
    {
        return ppucMkAppTable(3, arszMkRange(300, 525, 25, ""));
    }

    internal static unsafe byte** pucMkAppGetMenuKeyOne500TempC()
    {
        return ppucMkAppTable(4, arszMkFahrenheitToCelsius(arszMkRange(300, 525, 25, "")));
    }

    // Ready bands of the 500 Harbor Roast; pusMkAppGetMenuKeyOne500ThRBValues holds the matching
    // words (ADC counts, 2.4 per °F).
    internal static unsafe byte** pucMkAppGetMenuKeyOne500ThRBF()
    {
        return ppucMkAppTable(5, arszMkRange(30, 70, 10, ""));
    }

    internal static unsafe ushort* pusMkAppGetMenuKeyOne500ThRBValues()
    {
        if (IntPtr.Zero == arlpMkTables[6])
        {
            arlpMkTables[6] = Marshal.AllocHGlobal(5 * sizeof(ushort));
            for (int i = 0; i < 5; i++)
            {
                ((ushort*)arlpMkTables[6])[i] = (ushort)((30 + i * 10) * 2.4);
            }
        }
        return (ushort*)arlpMkTables[6];
    }

    // 0 (no preheat) and 100 to 250 °C, the range the 500 Harbor Roast editor accepts.
    internal static unsafe byte** pucMkAppGetMenuKeyOne500ThPreheat()
    {
        string[] arszItems = arszMkRange(75, 250, 25, "");
        arszItems[0] = "0";
        return ppucMkAppTable(7, arszItems);
    }

    // Stage 1 offers the first three entries, stage 3 the first four, stage 2 all, STIR included.
    internal static unsafe byte** pucMkAppGetMenuKeyOneHdPwr()
    {
        return ppucMkAppTable(8, "100%", "50%", "30%", "0%", "STIR");
    }

    internal static unsafe byte** pucMkAppGetMenuKey2Fan()
    {
        return ppucMkAppTable(9, arszMkRange(0, 100, 10, "%"));
    }

    internal static unsafe byte** pucMkAppGetMenuKey2MicPwr()
    {
        return ppucMkAppTable(10, arszMkRange(0, 100, 10, "%"));
    }

    // Ready band 1-13: 15-75 °C, 30-150 °F (the 402s print legend).
    internal static unsafe byte** pucMkAppGetMenuKey2TempBandC()
    {
        return ppucMkAppTable(11, arszMkRange(15, 75, 5, ""));
    }

    internal static unsafe byte** pucMkAppGetMenuKey2TempBandF()
    {
        return ppucMkAppTable(12, arszMkRange(30, 150, 10, ""));
    }

    /// <summary>
    /// Default splash logo, 140 x 32 one bit, in the key's layout: column by column, 4 bytes per
    /// column, most significant bit on top, a set bit is black.
    /// </summary>
    internal static unsafe byte* pucMkAppGetZenneniaLogo()
    {
        int x, y;
        if (IntPtr.Zero == lpMkZenneniaLogo)
        {
            lpMkZenneniaLogo = Marshal.AllocHGlobal(560);
            Bitmap bmpLogo = new Bitmap(140, 32);
            Graphics objGraphics = Graphics.FromImage(bmpLogo);
            objGraphics.Clear(Color.White);
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            StringFormat objSF = new StringFormat();
            objSF.Alignment = StringAlignment.Center;
            objSF.LineAlignment = StringAlignment.Center;
            objGraphics.DrawString("ZENNENIA", new Font("Arial", 16.0f, FontStyle.Bold, GraphicsUnit.Pixel), Brushes.Black, new RectangleF(0, 0, 140, 32), objSF);
            objGraphics.Dispose();
            for (x = 0; x < 140; x++)
            {
                for (y = 0; y < 32; y++)
                {
                    if (0 == y % 8)
                        ((byte*)lpMkZenneniaLogo)[x * 4 + y / 8] = 0;
                    if (bmpLogo.GetPixel(x, y).GetBrightness() < 0.5f)
                        ((byte*)lpMkZenneniaLogo)[x * 4 + y / 8] |= (byte)(0x80 >> (y % 8));
                }
            }
            bmpLogo.Dispose();
        }
        return (byte*)lpMkZenneniaLogo;
    }

    // Sensor calibration of the MenuKey2 ovens, the same as swConvertADCTo*.
    internal static short swMkAppAdcToFahrenheit(short swADCValue)
    {
        return swConvertADCToFahrenheit(swADCValue);
    }

    internal static short swMkAppAdcToCelsius(short swADCValue)
    {
        return swConvertADCToCelsius(swADCValue);
    }

    // Inverse of swMkAppAdcToFahrenheit: the nearest ADC value, stepped down until it converts
    // back to the same whole degree.
    internal static short swMkAppFahrenheitToAdc(short swFahrenheit)
    {
        short swADCValue = (short)Math.Round(1472.0 - swFahrenheit * 2.4);
        while (swMkAppAdcToFahrenheit(swADCValue) < swFahrenheit)
            swADCValue--;
        return swADCValue;
    }

    internal static short swMkAppCelsiusToAdc(short swCelsius)
    {
        short swADCValue = (short)Math.Round(1395.0 - swCelsius * 4.3);
        while (swMkAppAdcToCelsius(swADCValue) < swCelsius)
            swADCValue--;
        return swADCValue;
    }

    // The 20-byte space-padded name of a MenuKey2 program, without the trailing spaces.
    internal static unsafe string szMkAppMk2NameToString(byte* pucName)
    {
        string szName = "";
        for (int i = 0; (i < 20) && (0 != pucName[i]); i++)
        {
            szName += (char)pucName[i];
        }
        return szName.TrimEnd(' ');
    }

    // The characters a 402s program name may hold.
    internal static bool bMkValidate402sChar(char cChar)
    {
        return ((cChar >= 'A') && (cChar <= 'Z')) || ((cChar >= '0') && (cChar <= '9')) || (0 <= " &x-+/,:".IndexOf(cChar));
    }

    /// <summary>
    /// Empties the image for a new MenuKey2 of controller type nControllerType (0 402s 1st
    /// generation, 1 402s 2nd generation, 3 504): key code 1, °F, no preheat, ready band 7, the
    /// default logo and space-filled names.
    /// </summary>
    internal static unsafe void vMkAppMk2CreateBlank(int nControllerType)
    {
        int i;
        byte[] arucLogo = new byte[560];
        byte* pucKeyBuff = pucMkAppGetKeyBuff();
        _MK_MK2_PROFILE* pstProfile = (_MK_MK2_PROFILE*)(pucKeyBuff + 31504);

        Marshal.Copy(new byte[MK_MK2_KEY_SIZE], 0, (IntPtr)pucKeyBuff, MK_MK2_KEY_SIZE);
        Marshal.Copy((IntPtr)pucMkAppGetZenneniaLogo(), arucLogo, 0, 560);
        Marshal.Copy(arucLogo, 0, (IntPtr)pucKeyBuff, 560);
        pucKeyBuff[612] = 1;
        *(ushort*)(pucKeyBuff + 624) = usEndianSwap((ushort)swMkAppFahrenheitToAdc(0));
        for (i = 0; i < 500; i++)
        {
            *(ushort*)(pucKeyBuff + 626 + i * 58) = *(ushort*)(pucKeyBuff + 624);
            for (int j = 0; j < 20; j++)
            {
                pucKeyBuff[626 + i * 58 + 0x26 + j] = (byte)' ';
            }
        }
        pstProfile->ucMk2ReadyBand = 7;
        pstProfile->ubControllerType = (byte)nControllerType;
    }

    /// <summary>
    /// Empties the image for a new MenuKey one of class nOvenType (eSYS_CLASS, 1 for the Microcook
    /// HD): key code 1, °F, the first 500 Harbor Roast ready band.
    /// </summary>
    internal static unsafe void vMkAppMkOneCreateBlank(int nOvenType)
    {
        byte* pucKeyBuff = pucMkAppGetKeyBuff();
        _MK_MK1_PROFILE* pstProfile = (_MK_MK1_PROFILE*)(pucKeyBuff + 2024);

        Marshal.Copy(new byte[MK_MK2_KEY_SIZE], 0, (IntPtr)pucKeyBuff, MK_MK2_KEY_SIZE);
        pstProfile->usKeyCode = 1;
        pstProfile->usUnits = (ushort)eUNIT.FAHRENHEIT;
        pstProfile->ucOvenType = (byte)nOvenType;
        *(ushort*)(pucKeyBuff + 1536) = pusMkAppGetMenuKeyOne500ThRBValues()[0];
    }

    /// <summary>
    /// Stores the MenuKey2 checksum at 608-611, one nibble per byte, high nibble first: the 16-bit
    /// sum of byte[i] * i over the logo, key code, preheat, programs and profile bytes 1-2.
    /// </summary>
    internal static unsafe void vMkAppMk2SetChecksum()
    {
        int i;
        ushort usChecksum = usMkAppMk2Checksum();
        byte* pucKeyBuff = pucMkAppGetKeyBuff();

        for (i = 0; i < 4; i++)
        {
            pucKeyBuff[608 + i] = (byte)((usChecksum >> (12 - i * 4)) & 0x0F);
        }
    }

    /// <summary>
    /// Writes the image as Intel HEX, 16 data bytes a record: the whole MenuKey2 (nMenuKeyType 1,
    /// checksum updated first) or the MenuKey one (0).
    /// </summary>
    internal static unsafe void vMkAppWriteHexFile(string szFilePath, int nMenuKeyType)
    {
        int nAddress, i;
        int nSize = (1 == nMenuKeyType) ? MK_MK2_KEY_SIZE : MK_MK1_KEY_SIZE;
        byte[] arucRecord = new byte[16 + 6];
        byte* pucKeyBuff = pucMkAppGetKeyBuff();
        System.Text.StringBuilder objHex = new System.Text.StringBuilder();

        if (1 == nMenuKeyType)
            vMkAppMk2SetChecksum();
        for (nAddress = 0; nAddress < nSize; nAddress += 16)
        {
            arucRecord[1] = 16;
            arucRecord[2] = (byte)(nAddress >> BYTE_SIZE);
            arucRecord[3] = (byte)nAddress;
            arucRecord[4] = 0;
            for (i = 0; i < 16; i++)
            {
                arucRecord[5 + i] = pucKeyBuff[nAddress + i];
            }
            arucRecord[21] = ucCalculateIntelHexChecksum(arucRecord);
            objHex.Append(':');
            for (i = 1; i < arucRecord.Length; i++)
            {
                objHex.Append(arucRecord[i].ToString("X2"));
            }
            objHex.Append("\r\n");
        }
        objHex.Append(":00000001FF\r\n");
        System.IO.File.WriteAllText(szFilePath, objHex.ToString());
    }

    // The 16-bit MenuKey2 checksum over the logo, key code, preheat, programs and profile bytes 1-2.
    internal static unsafe ushort usMkAppMk2Checksum()
    {
        ushort usChecksum = 0;
        byte* pucKeyBuff = pucMkAppGetKeyBuff();

        for (int i = 0; i <= 31506; i++)
        {
            if ((i <= 559) || ((i >= 612) && (i <= 614)) || ((i >= 624) && (i <= 29625)) || (i >= 31505))
                usChecksum = (ushort)(usChecksum + pucKeyBuff[i] * i);
        }
        return usChecksum;
    }

    // True when the nibbles at 608-611 hold the image's checksum, as on a written MenuKey2.
    internal static unsafe bool bMkAppMk2ChecksumValid()
    {
        byte* pucKeyBuff = pucMkAppGetKeyBuff();
        return usMkAppMk2Checksum() == ((pucKeyBuff[608] << 12) | (pucKeyBuff[609] << 8) | (pucKeyBuff[610] << 4) | pucKeyBuff[611]);
    }

    /// <summary>
    /// Writes (bWrite) or reads nSize bytes of the menu key from address 0 through the first SPI
    /// adapter. The key is a serial EEPROM: each 64-byte page is written as WREN (0x06) then WRITE
    /// (0x02, address high, low) with the page's bytes; a read is READ (0x03, 0, 0) of all bytes. The
    /// adapter is closed whatever happens; an error is shown with the adapter's text and gives false.
    /// </summary>
    internal static unsafe bool bMkAppSpiTransfer(byte* pucData, int nSize, bool bWrite)
    {
        int nAddress;
        uint dwHandle = 0, dwNumDevices, dwLocationID = 0, dwBytesRead;
        Ft_Init_Condition stInitCondition = new Ft_Init_Condition();
        Ft_Wait_Data_Write stWaitDataWrite = new Ft_Wait_Data_Write();
        Ft_Higher_Output_Pins stHigherOutputPins = new Ft_Higher_Output_Pins();
        Ft_Chip_Select_Pins stChipSelectPins = new Ft_Chip_Select_Pins();
        Ft_Input_Output_Pins stInputOutputPins = new Ft_Input_Output_Pins();
        sbyte* pszDeviceName = stackalloc sbyte[100];
        sbyte* pszLanguage = stackalloc sbyte[3];
        a.bx stControl;
        a.ci* pstData = (a.ci*)Marshal.AllocHGlobal(sizeof(a.ci));

        pszLanguage[0] = (sbyte)'E';
        pszLanguage[1] = (sbyte)'N';
        pszLanguage[2] = 0;
        // Chip select idles high; the clock is 12 MHz / ((1 + 5) * 2) = 1 MHz.
        stInitCondition.bChipSelectPinState = 1;
        stChipSelectPins.bADBUS3ChipSelectPinState = 1;

        ftStatus = SPI_GetNumDevices(&dwNumDevices);
        if (0 == ftStatus)
            ftStatus = SPI_GetDeviceNameLocID(0, pszDeviceName, 100, &dwLocationID);
        if (0 == ftStatus)
            ftStatus = SPI_OpenEx(pszDeviceName, dwLocationID, &dwHandle);
        if (0 == ftStatus)
            ftStatus = SPI_InitDevice(dwHandle, 5);
        if (0 == ftStatus)
            ftStatus = SPI_SetGPIOs(dwHandle, &stChipSelectPins, &stInputOutputPins);
        for (nAddress = 0; bWrite && (0 == ftStatus) && (nAddress < nSize); nAddress += 64)
        {
            stControl.b[0] = 0x06;
            ftStatus = SPI_Write(dwHandle, &stInitCondition, 1, 0, 8, &stControl, 1, 0, 0, pstData, 0, &stWaitDataWrite, &stHigherOutputPins);
            stControl.b[0] = 0x02;
            stControl.b[1] = (byte)(nAddress >> BYTE_SIZE);
            stControl.b[2] = (byte)nAddress;
            for (int i = 0; i < 64; i++)
                pstData->b[i] = pucData[nAddress + i];
            if (0 == ftStatus)
                ftStatus = SPI_Write(dwHandle, &stInitCondition, 1, 0, 24, &stControl, 3, 1, 64 * 8, pstData, 64, &stWaitDataWrite, &stHigherOutputPins);
        }
        if (!bWrite && (0 == ftStatus))
        {
            stControl.b[0] = 0x03;
            stControl.b[1] = 0;
            stControl.b[2] = 0;
            ftStatus = SPI_Read(dwHandle, &stInitCondition, 1, 0, 24, &stControl, 3, 1, 1, (uint)nSize * 8, pstData, &dwBytesRead, &stHigherOutputPins);
            for (int i = 0; (0 == ftStatus) && (i < nSize); i++)
                pucData[i] = pstData->b[i];
        }
        if (0 != dwHandle)
            SPI_Close(dwHandle);
        Marshal.FreeHGlobal((IntPtr)pstData);

        if (0 != ftStatus)
        {
            SPI_GetErrorCodeString(pszLanguage, ftStatus, pszDeviceName, 100);
            MessageBox.Show("MenuKey adapter error: " + new string(pszDeviceName));
            return false;
        }
        return true;
    }

    // Writes the MenuKey2 image, its checksum updated, to the key.
    internal static unsafe void vMkAppWriteKey2Data()
    {
        vMkAppMk2SetChecksum();
        if (bMkAppSpiTransfer(pucMkAppGetKeyBuff(), MK_MK2_KEY_SIZE, true))
            MessageBox.Show("MenuKey Write Complete");
    }

    internal static unsafe void vMkAppWriteKeyOneData()
    {
        if (bMkAppSpiTransfer(pucMkAppGetKeyBuff(), MK_MK1_KEY_SIZE, true))
            MessageBox.Show("MenuKey Write Complete");
    }

    // The text of entry nIndex of an option table; an index past the end gives the first entry.
    internal static unsafe string szMkAppTableItem(byte** ppucTable, int nIndex)
    {
        int i;
        string szItem = "";
        for (i = 0; (i < nIndex) && (null != ppucTable[i]); i++) { }
        byte* pucItem = (null != ppucTable[i]) ? ppucTable[i] : ppucTable[0];
        while (0 != *pucItem)
        {
            szItem += (char)*pucItem++;
        }
        return szItem;
    }

    // The index of szItem in an option table, 0 when it is not there.
    internal static unsafe byte ucMkAppTableIndex(byte** ppucTable, string szItem)
    {
        for (int i = 0; null != ppucTable[i]; i++)
        {
            if (szMkAppTableItem(ppucTable, i) == szItem)
                return (byte)i;
        }
        return 0;
    }

    /// <summary>
    /// Prints the rows of a MenuKey one editor's grid from nRowIndex on, under the title and the
    /// column headers, and asks for another page while rows are left.
    /// </summary>
    internal static void vMkAppPrintGrid(PrintPageEventArgs e, DataGridView dgvGrid, string szTitle, ref int nRowIndex)
    {
        int nCol, nX;
        int nWidth = e.MarginBounds.Width / dgvGrid.ColumnCount;
        float fY = e.MarginBounds.Top;
        Font objFont = new Font("Arial", 8.0f, FontStyle.Regular);
        Font objBoldFont = new Font("Arial", 8.0f, FontStyle.Bold);

        e.Graphics.DrawString(szTitle, new Font("Arial", 12.0f, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, fY);
        fY += 30;
        for (nCol = 0, nX = e.MarginBounds.Left; nCol < dgvGrid.ColumnCount; nCol++, nX += nWidth)
        {
            e.Graphics.DrawString(dgvGrid.Columns[nCol].HeaderText, objBoldFont, Brushes.Black, nX, fY);
        }
        fY += 18;
        e.Graphics.DrawLine(Pens.Black, e.MarginBounds.Left, fY - 2, e.MarginBounds.Right, fY - 2);
        for (; (nRowIndex < dgvGrid.RowCount) && (fY + 14 < e.MarginBounds.Bottom); nRowIndex++, fY += 14)
        {
            if (nRowIndex % 3 == 0)
                e.Graphics.FillRectangle(Brushes.LightGray, e.MarginBounds.Left, fY, e.MarginBounds.Width, 14);
            for (nCol = 0, nX = e.MarginBounds.Left; nCol < dgvGrid.ColumnCount; nCol++, nX += nWidth)
            {
                e.Graphics.DrawString(Convert.ToString(dgvGrid.Rows[nRowIndex].Cells[nCol].Value), objFont, Brushes.Black, nX, fY);
            }
        }
        e.HasMorePages = (nRowIndex < dgvGrid.RowCount);
    }
}
