/*
 * Stores recipe templates in two binary files under the local application data folder, each record
 * followed by a big-endian CRC16 through bWriteDataRecord and bReadDataRecord. Program templates
 * hold the 64 cup programs of a recipe in fixed 15646-byte records, which the two copy methods
 * pack and unpack, so one template can be read or overwritten by index. Profile templates are
 * rewritten as a whole list and read back until a damaged or incomplete record. Word values are
 * byte-swapped with usEndianSwap, and nEsSelectTemplate offers a list dialog for choosing a name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal partial class Module1
{
    /// <summary>
    /// Full name of a template file; templates are kept beside the other files of the smoothie
    /// editor under %LOCALAPPDATA%\Fenvinix\ES.
    /// </summary>
    internal static string szEsGetTemplateFile(string szFileName)
    {
        string szPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\Fenvinix\\ES\\";

        // CreateDirectory does nothing when the folder already exists, so callers can open the
        // returned path directly on every call.
        System.IO.Directory.CreateDirectory(szPath);
        return szPath + szFileName;
    }

    /// <summary>
    /// Names of the program templates of CUPTEMPLATES.dat, in file order (15646-byte records).
    /// </summary>
    internal static unsafe string[] arszEsGetRecipeTemplateNames()
    {
        string szFileName = szEsGetTemplateFile("CUPTEMPLATES.dat");
        _ES_PROGRAM_TEMPLATE stTemplate;
        string[] arszNames;
        int i;

        // Each record is 15644 data bytes plus two CRC bytes, so a 31292-byte file gives two
        // names. A trailing partial record is not counted, and a missing file gives an empty
        // array.
        arszNames = new string[System.IO.File.Exists(szFileName) ? new System.IO.FileInfo(szFileName).Length / 15646 : 0];
        for (i = 0; i < arszNames.Length; i++)
        {
            // A failed read of any record discards the names gathered so far and returns an empty
            // array.
            if (!bEsReadRecipeTemplate(i, &stTemplate))
            {
                return new string[0];
            }
            arszNames[i] = szEsGetTemplateName(stTemplate.ubName);
        }
        return arszNames;
    }

    /// <summary>
    /// Writes template nIndex of CUPTEMPLATES.dat (an index past the last record appends one),
    /// followed by its big-endian CRC16.
    /// </summary>
    internal static unsafe bool bEsWriteRecipeTemplate(int nIndex, _ES_PROGRAM_TEMPLATE* pstProgram)
    {
        bool bRetVal;

        try
        {
            using (System.IO.FileStream oFileStreamPtr = new System.IO.FileStream(szEsGetTemplateFile("CUPTEMPLATES.dat"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
            {
                System.IO.BinaryWriter oPFileWritePtr = new System.IO.BinaryWriter(oFileStreamPtr);
                // The cast to long keeps the offset from overflowing int. Seeking past the end
                // lets the write extend the file, and OpenOrCreate keeps the other records intact.
                oFileStreamPtr.Seek((long)nIndex * 15646, System.IO.SeekOrigin.Begin);
                // The 15644 bytes are the 28-byte name and 64 slots of 244 bytes, and the CRC adds
                // the last two bytes of the record.
                bRetVal = bWriteDataRecord((byte*)pstProgram, 15644, oPFileWritePtr, true);
                oPFileWritePtr.Flush();
            }
        }
        catch (Exception ex)
        {
            // Exceptions from opening or seeking are shown to the user and reported as false.
            MessageBox.Show(ex.Message);
            bRetVal = false;
        }
        return bRetVal;
    }

    /// <summary>
    /// Packs the cup programs of a recipe into a template: name (28 bytes), then the 16 mixin
    /// programs x 4 cups, 244 bytes each: 3 flavour, water and ice quantities (big-endian words),
    /// ice pause, blend flag, blend and mix profiles (6 bytes each), the extended blend and mix
    /// profile Ids (-1: none) and the four 6-byte mixin quantities. Cup and mixin Ids stay with
    /// the recipe.
    /// </summary>
    internal static unsafe void vEsCopyToProgramTemplate(_ES_PROGRAM_TEMPLATE* pstTemplate, ES_RECIPE stRecipe, string szName)
    {
        byte* pucSlot;
        ES_PROGRAM stProgram;
        int i, j;

        for (i = 0; i < 28; i++)
        {
            // Only the low byte of each character is kept, and at most 27 characters are copied,
            // so byte 27 is always zero and szEsGetTemplateName finds a terminator.
            pstTemplate->ubName[i] = (byte)((i < szName.Length && i < 27) ? szName[i] & 0xFF : 0);
        }
        for (i = 0; i < 64; i++)
        {
            pucSlot = pstTemplate->ubProgram + i * 244;
            // Slot i maps to program i/4, cup i%4; e.g. slot 9 is Program[2].Program[1].
            stProgram = stRecipe.Program[i / 4].Program[i % 4];
            for (j = 0; j < 244; j++)
            {
                // The slot is cleared first, so bytes 50 to 243 and any unfilled mixin bytes are
                // written as zeros.
                pucSlot[j] = 0;
            }
            for (j = 0; j < 3; j++)
            {
                *(ushort*)(pucSlot + j * 2) = usEndianSwap(stProgram.FlavorQty[j]);
            }
            *(ushort*)(pucSlot + 6) = usEndianSwap(stProgram.WaterQty);
            *(ushort*)(pucSlot + 8) = usEndianSwap(stProgram.IceQty);
            pucSlot[10] = stProgram.IcePause;
            pucSlot[11] = stProgram.hasBlendProfile;
            vEsCopyBlendProfile(stProgram.BlendPF, pucSlot + 12, true);
            vEsCopyBlendProfile(stProgram.MixPF, pucSlot + 18, true);
            *(sbyte*)(pucSlot + 24) = (sbyte)stProgram.ExtendedBlendPF;
            *(sbyte*)(pucSlot + 25) = (sbyte)stProgram.ExtendedMixPF;
            for (j = 0; j < 24; j++)
            {
                // Mixin j/6 fills bytes from 26+6*(j/6) onward. A null or shorter string leaves
                // the rest of its six bytes zero, and characters past the sixth are dropped.
                if ((null != stProgram.MixinQty[j / 6]) && (j % 6 < stProgram.MixinQty[j / 6].Length))
                {
                    pucSlot[26 + j] = (byte)(stProgram.MixinQty[j / 6][j % 6] & 0xFF);
                }
            }
        }
    }

    /// <summary>
    /// Gives the recipe the cup programs of a template (the reverse of vEsCopyToProgramTemplate).
    /// </summary>
    internal static unsafe void vEsCopyFromProgramTemplate(_ES_PROGRAM_TEMPLATE* pstTemplate, ES_RECIPE stRecipe)
    {
        byte* pucSlot;
        ES_PROGRAM stProgram;
        int i, j;

        for (i = 0; i < 64; i++)
        {
            pucSlot = pstTemplate->ubProgram + i * 244;
            stProgram = stRecipe.Program[i / 4].Program[i % 4];
            for (j = 0; j < 3; j++)
            {
                stProgram.FlavorQty[j] = usEndianSwap(*(ushort*)(pucSlot + j * 2));
            }
            stProgram.WaterQty = usEndianSwap(*(ushort*)(pucSlot + 6));
            stProgram.IceQty = usEndianSwap(*(ushort*)(pucSlot + 8));
            stProgram.IcePause = pucSlot[10];
            stProgram.hasBlendProfile = pucSlot[11];
            vEsCopyBlendProfile(stProgram.BlendPF, pucSlot + 12, false);
            vEsCopyBlendProfile(stProgram.MixPF, pucSlot + 18, false);
            // Reading as sbyte turns a stored 0xFF back into -1.
            stProgram.ExtendedBlendPF = *(sbyte*)(pucSlot + 24);
            stProgram.ExtendedMixPF = *(sbyte*)(pucSlot + 25);
            for (j = 0; j < 4; j++)
            {
                // Each mixin is decoded from its six bytes with the system code page and loses
                // trailing NULs, so a short quantity comes back at its own length.
                stProgram.MixinQty[j] = new string((sbyte*)(pucSlot + 26 + j * 6), 0, 6).TrimEnd('\0');
            }
        }
    }

    private static unsafe void vEsCopyBlendProfile(ES_BLEND_PROFILE stProfile, byte* pucData, bool bToData)
    {
        // The same six-byte order serves both directions, so changing it changes the stored layout
        // for both copy methods.
        if (bToData)
        {
            pucData[0] = stProfile.RpmT2B; pucData[1] = stProfile.Speed; pucData[2] = stProfile.DwellB;
            pucData[3] = stProfile.MixM; pucData[4] = stProfile.DwellM; pucData[5] = stProfile.RepeatCount;
        }
        else
        {
            stProfile.RpmT2B = pucData[0]; stProfile.Speed = pucData[1]; stProfile.DwellB = pucData[2];
            stProfile.MixM = pucData[3]; stProfile.DwellM = pucData[4]; stProfile.RepeatCount = pucData[5];
        }
    }

    private static unsafe string szEsGetTemplateName(byte* pucName)
    {
        // Text after the first NUL is dropped; a name with no NUL keeps all 28 bytes.
        return new string((sbyte*)pucName, 0, 28).Split('\0')[0];
    }

    /// <summary>
    /// Reads the profile templates of PROFILETEMPLATES.dat: records of 176 bytes (name 28, steps
    /// count, 21 steps of position, period and dwell words (big-endian) and speed) and a CRC16.
    /// A damaged record ends the list.
    /// </summary>
    internal static unsafe List<ES_EXTENDED_BLEND_PROFILE> arstEsReadProfileTemplates()
    {
        List<ES_EXTENDED_BLEND_PROFILE> arstTemplates = new List<ES_EXTENDED_BLEND_PROFILE>();
        string szFileName = szEsGetTemplateFile("PROFILETEMPLATES.dat");
        ES_EXTENDED_BLEND_PROFILE stTemplate;
        byte* pucRecord = stackalloc byte[176];
        int i;

        if (!System.IO.File.Exists(szFileName))
        {
            return arstTemplates;
        }
        using (System.IO.BinaryReader oPFileReadPtr = new System.IO.BinaryReader(System.IO.File.OpenRead(szFileName)))
        {
            // 178 is the 176-byte record plus its CRC; a trailing incomplete record is left
            // unread.
            while (oPFileReadPtr.BaseStream.Position + 178 <= oPFileReadPtr.BaseStream.Length)
            {
                // A CRC mismatch ends reading but keeps the templates already parsed.
                if (!bReadDataRecord(pucRecord, 176, oPFileReadPtr, true))
                {
                    break;
                }
                stTemplate = new ES_EXTENDED_BLEND_PROFILE();
                stTemplate.name = szEsGetTemplateName(pucRecord);
                stTemplate.stepsCount = pucRecord[28];
                // All 21 steps are created whatever stepsCount says, so callers can index any
                // step.
                stTemplate.steps = new ES_EXTENDED_BLEND_STEP[21];
                for (i = 0; i < 21; i++)
                {
                    stTemplate.steps[i] = new ES_EXTENDED_BLEND_STEP();
                    // Step i occupies bytes 29+7i to 35+7i; e.g. step 1 starts at byte 36, and the
                    // last step ends at byte 175.
                    stTemplate.steps[i].position = usEndianSwap(*(ushort*)(pucRecord + 29 + i * 7));
                    stTemplate.steps[i].period = usEndianSwap(*(ushort*)(pucRecord + 31 + i * 7));
                    stTemplate.steps[i].dwell = usEndianSwap(*(ushort*)(pucRecord + 33 + i * 7));
                    stTemplate.steps[i].speed = pucRecord[35 + i * 7];
                }
                arstTemplates.Add(stTemplate);
            }
        }
        return arstTemplates;
    }

    /// <summary>
    /// Writes the whole list of profile templates (see arstEsReadProfileTemplates).
    /// </summary>
    internal static unsafe bool bEsWriteProfileTemplates(List<ES_EXTENDED_BLEND_PROFILE> arstTemplates)
    {
        byte* pucRecord = stackalloc byte[176];
        int i;

        try
        {
            // File.Create truncates the file, so the list passed in replaces every stored
            // template.
            using (System.IO.BinaryWriter oPFileWritePtr = new System.IO.BinaryWriter(System.IO.File.Create(szEsGetTemplateFile("PROFILETEMPLATES.dat"))))
            {
                foreach (ES_EXTENDED_BLEND_PROFILE stTemplate in arstTemplates)
                {
                    // Clearing the buffer for each template keeps bytes of the previous one out of
                    // unused name bytes and steps.
                    for (i = 0; i < 176; i++)
                    {
                        pucRecord[i] = 0;
                    }
                    for (i = 0; (i < stTemplate.name.Length) && (i < 27); i++)
                    {
                        pucRecord[i] = (byte)(stTemplate.name[i] & 0xFF);
                    }
                    // stepsCount is stored as given, but at most 21 steps are written, so the
                    // steps array must hold at least the smaller of stepsCount and 21 entries.
                    pucRecord[28] = stTemplate.stepsCount;
                    for (i = 0; (i < stTemplate.stepsCount) && (i < 21); i++)
                    {
                        *(ushort*)(pucRecord + 29 + i * 7) = usEndianSwap(stTemplate.steps[i].position);
                        *(ushort*)(pucRecord + 31 + i * 7) = usEndianSwap(stTemplate.steps[i].period);
                        *(ushort*)(pucRecord + 33 + i * 7) = usEndianSwap(stTemplate.steps[i].dwell);
                        pucRecord[35 + i * 7] = stTemplate.steps[i].speed;
                    }
                    if (!bWriteDataRecord(pucRecord, 176, oPFileWritePtr, true))
                    {
                        // An early return still closes the file through using, leaving only the
                        // records written before the failure.
                        return false;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Lets the user pick one of the names; returns its index, or -1 when cancelled or when
    /// there is nothing to pick.
    /// </summary>
    internal static int nEsSelectTemplate(string[] arszNames, string szTitle)
    {
        Form frmSelect = new Form();
        ListBox lstNames = new ListBox();
        Button btnOk = new Button();
        Button btnCancel = new Button();

        // With no names the dialog is never shown.
        if (arszNames.Length == 0)
        {
            return -1;
        }
        frmSelect.Text = szTitle;
        frmSelect.ClientSize = new System.Drawing.Size(260, 240);
        frmSelect.FormBorderStyle = FormBorderStyle.FixedDialog;
        frmSelect.StartPosition = FormStartPosition.CenterParent;
        frmSelect.MaximizeBox = false;
        frmSelect.MinimizeBox = false;
        frmSelect.ShowInTaskbar = false;
        lstNames.SetBounds(10, 10, 240, 180);
        lstNames.Items.AddRange(arszNames);
        lstNames.SelectedIndex = 0;
        // Setting DialogResult on a modal form closes it, so a double click acts like OK.
        lstNames.DoubleClick += delegate { frmSelect.DialogResult = DialogResult.OK; };
        btnOk.SetBounds(94, 202, 75, 28);
        btnOk.Text = "OK";
        btnOk.DialogResult = DialogResult.OK;
        btnCancel.SetBounds(175, 202, 75, 28);
        btnCancel.Text = "Cancel";
        btnCancel.DialogResult = DialogResult.Cancel;
        frmSelect.Controls.AddRange(new Control[] { lstNames, btnOk, btnCancel });
        // Enter chooses OK and Escape cancels.
        frmSelect.AcceptButton = btnOk;
        frmSelect.CancelButton = btnCancel;
        using (frmSelect)
        {
            // SelectedIndex is read before the using block disposes the form.
            return (frmSelect.ShowDialog() == DialogResult.OK) ? lstNames.SelectedIndex : -1;
        }
    }
}
