/*
 * Edits the 54 cooking programs held in the shared key buffer returned by
 * Module1.pucMkAppGetKeyBuff, using a grid of 54 rows by 8 columns. vInitialization labels the
 * rows and calls vLoadProgramsValues, which decodes each 58-byte program (a byte-swapped
 * temperature ADC value, then three stages of time and power) into display strings;
 * bSaveProgramsValues parses those strings and encodes them back. Selecting a cell places one of
 * three hidden editor controls over it, and that control's Leave handler validates the value and
 * writes it into the cell held in its Tag. The first byte of the profile block picks the unit (0
 * means °F, anything else °C) for loading, saving, configuration changes and printing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using MenuConnect;

namespace MenuConnect
{
    public partial class MK_frm504NGODataEntry : Form
    {
        /// <summary>
        /// The byte at this offset is the unit flag read by every method: 0 selects Fahrenheit, any
        /// other value Celsius.
        /// </summary>
        private const int _MK_MK2_PROGRAM_OFFSET = 31504;				// Profile in the key buffer
        /// <summary>
        /// First of 54 consecutive programs; program n starts at 626 + 58 * n, so the last one
        /// starts at 626 + 58 * 53 = 3700.
        /// </summary>
        private const int _MK_MK2_TEST_PROGRAM_OFFSET = 626;
        /// <summary>
        /// Three bytes from here feed the printed key code, one low nibble each.
        /// </summary>
        private const int _MK_MK2_KEY_CODE_OFFSET = 612;
        /// <summary>
        /// Two-byte oven preheat value; vInitialization copies it into every program of a new file
        /// and vPrintPage reads it high byte first.
        /// </summary>
        private const int _MK_MK2_PREHEAT_TEMP_OFFSET = 624;
        /// <summary>
        /// Byte offset inside the profile block, so byte 31504 + 5 of the buffer, printed as the
        /// ready window number.
        /// </summary>
        private const int _MK_MK2_PROFILE_MenuKeyReadyScreenIndex = 5;
        /// <summary>
        /// Stride between programs; with the field offsets below, only bytes 0 to 12 of each
        /// program are read or written here.
        /// </summary>
        private const int _MK_MK2_PROGRAM_SIZE = 58;
        /// <summary>
        /// Offsets inside one program: temperature at 0 and 1, stage i time at 2 + 4i (two bytes),
        /// stage i power at 4 + 4i (one byte); for stage 2 that is time at 10 and power at 12.
        /// </summary>
        private const int _MK_MK2_PROGRAM_TEMP_START = 0;
        private const int _MK_MK2_PROGRAM_TIM_START = 2;
        private const int _MK_MK2_PROGRAM_POW_START = 4;
        private const int _MK_MK2_PROGRAM_STAGE_SIZE = 4;
        /// <summary>
        /// Equals 18 * 3: the number of grid rows and of programs in the buffer.
        /// </summary>
        private const int _MK_MK2_PROGRAM_NUMBER = 54;
        /// <summary>
        /// Rows per group; row labels restart at 1 every 18 rows, and the resized grid shows 18
        /// rows at a time.
        /// </summary>
        private const int _MK_MK2_COOK_PROGRAM_NUMBER = 18;
        /// <summary>
        /// Used both as the number of cooking stages per program and as the number of 18-row
        /// groups.
        /// </summary>
        private const int _MK_MK2_TEST_PROGRAM_NUMBER = 3;
        /// <summary>
        /// Rows 0-17 are labelled QUARTER, rows 18-35 HALF and rows 36-53 FULL.
        /// </summary>
        private const int _MK_MK2_185F_PROGRAM_INDEX = 18;
        private const int _MK_MK2_370F_PROGRAM_INDEX = 36;
        /// <summary>
        /// Number of ready-window band lines printed in the legend.
        /// </summary>
        private const int _MK_MK2_REDAY_TEMP_BAND_NUMBER = 13;
        private const int _MK_MK2_SECONDS_OF_MINUTE = 60;
        /// <summary>
        /// Stage time limit passed to bMkValidateStageTime; 600 s is 10:00, the value a rejected
        /// time is reset to.
        /// </summary>
        private const int _MK_MK2_SECONDS_OF_MAX_TIMER = 600;
        /// <summary>
        /// Preheat ranges used when switching units are 100-275 °C and 212-525 °F; a value outside
        /// the source range becomes 0.
        /// </summary>
        private const int _MK_MK2_MAX_TEMP_IN_C = 275;
        private const int _MK_MK2_MAX_TEMP_IN_F = 525;
        private const int _EXT_MK2_PRE_HEAT_TEMP_IN_C = 100;
        private const int _EXT_MK2_PRE_HEAT_TEMP_IN_F = 212;

        /// <summary>
        /// Set once by the constructor; when true, vInitialization runs the configuration dialog
        /// and seeds the preheat values.
        /// </summary>
        private bool bIsNewFile;
        /// <summary>
        /// Only assigned on the new-file path: true after the configuration dialog returns OK,
        /// false after cancel; otherwise it keeps its default of false.
        /// </summary>
        public bool bIsInitialized;

        /// <summary>
        /// InitializeComponent must run first because vInitialization adds rows to the
        /// designer-created grid; for a new file this constructor blocks on a modal configuration
        /// dialog.
        /// </summary>
        public MK_frm504NGODataEntry(bool _bIsNewFile)
        {
            InitializeComponent();

            bIsNewFile = _bIsNewFile;

            vInitialization();

            return;
        }

        /// <summary>
        /// Unit changes made in the configuration dialog are applied to the preheat column straight
        /// away.
        /// </summary>
        private void btnConfiguration_Click(object sender, EventArgs e)
        {
            vEditConfiguration();

            return;
        }

        /// <summary>
        /// Closing goes ahead only if bFormClosing accepts it; otherwise the close is cancelled and
        /// the cursor is reset to the default.
        /// </summary>
        private void MK_frm504NGODataEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bFormClosing())
            {
                e.Cancel = true;

                this.Cursor = Cursors.Default;
            }

            return;
        }

        /// <summary>
        /// Builds the grid. For a new file it first runs the configuration dialog and, on OK, seeds
        /// each program's temperature; it then adds 54 rows, labels them, loads their values from
        /// the buffer and applies DPI scaling. Cancelling the dialog jumps to End and leaves the
        /// grid with no rows.
        /// </summary>
        private unsafe void vInitialization()
        {
            int iSaveIndex;
            int i;
            int iMoveCount;

            byte* pucKeyBuff;
            _MK_MK2_PROGRAM* pstProgram;

            MK_frm504NGOConfiguration fmoConfiguration = null;

            if (bIsNewFile == true)
            {
                fmoConfiguration = new MK_frm504NGOConfiguration();

                if (fmoConfiguration.ShowDialog() == DialogResult.OK)
                {
                    bIsInitialized = true;
                }
                else
                {
                    bIsInitialized = false;

                    goto End;
                }

                pucKeyBuff = Module1.pucMkAppGetKeyBuff();
                // 18 * 3 = 54, one pass per program.
                iMoveCount = (_MK_MK2_COOK_PROGRAM_NUMBER * _MK_MK2_TEST_PROGRAM_NUMBER);
                pstProgram = (_MK_MK2_PROGRAM*)(pucKeyBuff + _MK_MK2_TEST_PROGRAM_OFFSET);

                // The short is assembled with the low byte from offset 624 and the high byte from
                // 625, then stored natively, so on a little-endian host the two bytes reach offset
                // 0 of each program in their original order.
                for (i = 0; i < iMoveCount; i++)						// Copy the oven preheat temperature into every program
                {
                    *(short*)(pstProgram) = (short)(*(pucKeyBuff + _MK_MK2_PREHEAT_TEMP_OFFSET) + (*(pucKeyBuff + _MK_MK2_PREHEAT_TEMP_OFFSET + 1) << 8));

                    // Advances by the 58-byte stride; the size of the pointer's type plays no part
                    // in the step.
                    pstProgram = (_MK_MK2_PROGRAM*)((byte*)pstProgram + _MK_MK2_PROGRAM_SIZE);
                }
            }

            // fill
            dgvMenuKey2.Rows.Add(_MK_MK2_PROGRAM_NUMBER);

            for (iSaveIndex = 0; iSaveIndex < dgvMenuKey2.RowCount; iSaveIndex++)
            {
                dgvMenuKey2.Rows[iSaveIndex].DefaultCellStyle.Font = new Font("Courier New", 8);
                // The label is the row's position within its group of 18: row 20 gives (20 % 18) +
                // 1 = 3 and, because it lies in 18-35, becomes "3 HALF".
                dgvMenuKey2.Rows[iSaveIndex].Cells[0].Value = Convert.ToString((iSaveIndex % _MK_MK2_COOK_PROGRAM_NUMBER) + 1);

                if (iSaveIndex > _MK_MK2_370F_PROGRAM_INDEX - 1)
                {
                    dgvMenuKey2.Rows[iSaveIndex].Cells[0].Value += " FULL";
                }
                else if (iSaveIndex > _MK_MK2_185F_PROGRAM_INDEX - 1)
                {
                    dgvMenuKey2.Rows[iSaveIndex].Cells[0].Value += " HALF";
                }
                else
                {
                    dgvMenuKey2.Rows[iSaveIndex].Cells[0].Value += " QUARTER";
                }
            }

            // Must follow the row creation above, since it writes to rows 0-53 by index.
            vLoadProgramsValues();

            // Runs after the rows exist because the resized grid height uses Rows[0].Height.
            vUiDpiScale();

        End:
            return;
        }

        /// <summary>
        /// Runs the configuration dialog. Only when it returns OK and the profile's unit byte
        /// differs from before does it convert each preheat cell to the new unit through the ADC
        /// scale; times and powers carry no unit and are left as they are.
        /// </summary>
        private unsafe void vEditConfiguration()
        {
            short iValue;
            string szUnit = null;
            int iSaveIndex;

            byte oldProf;
            byte* pucKeyBuff;
            _MK_MK2_PROFILE* pstProgram;

            MK_frm504NGOConfiguration fmoConfiguration = null;
            Exception exception = null;

            pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            pstProgram = (_MK_MK2_PROFILE*)(pucKeyBuff + _MK_MK2_PROGRAM_OFFSET);
            // The unit flag is captured before the dialog, so the comparison below sees any change
            // made while the dialog was open.
            oldProf = *(byte*)pstProgram;

            fmoConfiguration = new MK_frm504NGOConfiguration();

            if ((fmoConfiguration.ShowDialog() == DialogResult.OK)
                    && (*(byte*)pstProgram != oldProf))
            {
                for (iSaveIndex = 0; iSaveIndex < _MK_MK2_PROGRAM_NUMBER; iSaveIndex++)
                {
                    // An empty cell leaves szUnit as an empty string, so that cell is rewritten as
                    // a plain "0".
                    szUnit = Convert.ToString(dgvMenuKey2.Rows[iSaveIndex].Cells[1].Value);

                    if (szUnit.Length > 0)
                    {
                        try
                        {
                            // Drops the two-character unit suffix (° plus C or F). A string
                            // shorter than 2 or a non-number throws; the message is shown and 0 is
                            // used, which is out of range and so is written as 0 in the new unit.
                            szUnit = szUnit.Remove(szUnit.Length - 2);
                            iValue = Convert.ToInt16(szUnit);
                        }
                        catch (Exception exception1)
                        {
                            exception = exception1;
                            iValue = 0;
                            MessageBox.Show(exception.Message);
                        }

                        //CelsiusToFahrenheit 
                        if (0 == *(byte*)pstProgram)
                        {
                            // The flag now reads 0, so the cell held Celsius; only 100-275 is
                            // converted, and anything else becomes 0.
                            if (iValue <= _MK_MK2_MAX_TEMP_IN_C
                                    && iValue >= _EXT_MK2_PRE_HEAT_TEMP_IN_C)
                            {
                                iValue = Module1.swMkAppCelsiusToAdc(iValue);
                                iValue = (short)Module1.swMkAppAdcToFahrenheit(iValue);

                                // Fix conversion temperature controls.
                                if (211 == iValue)
                                {
                                    // A converted 211 is raised to 212, the lowest Fahrenheit
                                    // value this method accepts when converting back to Celsius.
                                    iValue = 212;
                                }
                            }
                            else
                            {
                                iValue = 0;
                            }

                            szUnit = "°F";
                        }
                        // FahrenheitToCelsius
                        else
                        {
                            // The flag is non-zero, so the cell held Fahrenheit; only 212-525 is
                            // converted, and anything else becomes 0.
                            if (iValue <= _MK_MK2_MAX_TEMP_IN_F
                                    && iValue >= _EXT_MK2_PRE_HEAT_TEMP_IN_F)
                            {
                                iValue = Module1.swMkAppFahrenheitToAdc(iValue);
                                iValue = (short)Module1.swMkAppAdcToCelsius(iValue);
                            }
                            else
                            {
                                iValue = 0;
                            }

                            szUnit = "°C";
                        }
                    }
                    else
                    {
                        iValue = 0;
                    }

                    dgvMenuKey2.Rows[iSaveIndex].Cells[1].Value =
                        Convert.ToString(iValue) + szUnit;
                }
            }

            return;
        }

        /// <summary>
        /// Casts MdiParent to MK_frmMdiParent, so the form must be shown as an MDI child of that
        /// type.
        /// </summary>
        private void vParentEnableNewFile()
        {
            ((MK_frmMdiParent)MdiParent).vEnableNewFile();

            return;
        }

        /// <summary>
        /// Runs only after closing has been accepted, and gives the parent back its new-file
        /// command.
        /// </summary>
        private void MK_frm504NGODataEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            vParentEnableNewFile();

            return;
        }

        /// <summary>
        /// Opens an editor over the single selected cell. It computes the cell's position on the
        /// form, loads the cell text into the matching control (numeric for column 1, time picker
        /// for even columns, combo for odd columns from 3), stores the cell in the control's Tag
        /// and focuses it. It does nothing when no cell is selected, which is the state a Leave
        /// handler leaves behind after deselecting its cell.
        /// </summary>
        private unsafe void vEditGridViewValue()
        {
            int iValue = 0;
            int iColumnIndex;
            int iRowIndex;
            int iScrollOffset;
            int iColumnMoveCount;

            string szEditString = null;

            byte* pucMicPwr;
            byte** ppucMicPwr;

            string szTemp;
            Point cEditPoint = new Point();

            if (dgvMenuKey2.SelectedCells.Count <= 0)
            {
                goto End;
            }

            iRowIndex = dgvMenuKey2.SelectedCells[0].RowIndex;
            iColumnIndex = dgvMenuKey2.SelectedCells[0].ColumnIndex;

            // Disable name
            if (0 == iColumnIndex)
            {
                // The label column cannot be edited; deselecting it and focusing the form leaves
                // no cell selected.
                dgvMenuKey2.SelectedCells[0].Selected = false;
                this.Focus();
                goto End;
            }

            // X is the grid's left edge plus 2 plus the widths of all cells to the left; for
            // column 2 at designer widths that is 12 + 2 + 120 + 70 = 204.
            cEditPoint.X = dgvMenuKey2.Location.X + 2;
            for (iColumnMoveCount = 0; iColumnMoveCount < iColumnIndex; iColumnMoveCount++)
            {
                cEditPoint.X += dgvMenuKey2.Rows[iRowIndex].Cells[iColumnMoveCount].Size.Width;
            }

            // Converts the row index to its visible position, taking every row to have row 0's
            // height: with 22-pixel rows scrolled down 44 pixels, row 5 sits at visible position
            // 3.
            iScrollOffset = iRowIndex - (dgvMenuKey2.VerticalScrollingOffset / dgvMenuKey2.Rows[0].Height);
            // Y adds the header height and the visible rows above the cell to the grid's top, plus
            // 1; visible position 3 with 22-pixel rows lands 66 pixels below the header.
            cEditPoint.Y = dgvMenuKey2.Location.Y + dgvMenuKey2.ColumnHeadersHeight + (iScrollOffset * dgvMenuKey2.Rows[0].Height) + 1;

            szEditString = Convert.ToString(dgvMenuKey2.SelectedCells[0].Value);

            if (1 == iColumnIndex)
            {
                try
                {
                    // Strips the unit suffix. An empty or non-numeric cell, or a value above the
                    // control's maximum of 600, throws, and the control then starts at 0.
                    szEditString = szEditString.Remove(szEditString.Length - 2);
                    nudEditItem.Value = Convert.ToDecimal(szEditString);
                }
                catch (Exception exception1)
                {
                    Exception exception = exception1;
                    nudEditItem.Value = iValue;
                }

                nudEditItem.Location = cEditPoint;

                // The Tag carries the target cell to nudEditItem_Leave, which writes the result
                // back into it.
                nudEditItem.Tag = dgvMenuKey2.SelectedCells[0];
                nudEditItem.Visible = true;
                nudEditItem.Focus();
            }
            else if (0 == iColumnIndex % 2)
            {
                // Even column indexes 2, 4 and 6 are stage times shown as mm:ss.
                try
                {
                    // Prefixing "00:" turns "02:30" into "00:02:30", two minutes thirty seconds; a
                    // string that fails to parse falls back to zero.
                    timeEditItem.Value = DateTime.Parse("00:" + Convert.ToString(szEditString));
                }
                catch (Exception exception2)
                {
                    Exception exception = exception2;
                    timeEditItem.Value = DateTime.Parse("00:00:00");
                }

                timeEditItem.Location = cEditPoint;

                timeEditItem.Tag = dgvMenuKey2.SelectedCells[0];
                timeEditItem.Visible = true;
                timeEditItem.Focus();
            }
            else if (1 == iColumnIndex % 2)
            {
                // Odd column indexes 3, 5 and 7 are stage powers; the choice list is rebuilt every
                // time the editor opens.
                comEditItem.Items.Clear();

                // The list is a null-terminated array of pointers to zero-terminated byte strings;
                // each byte becomes one char.
                ppucMicPwr = Module1.pucMkAppGetMenuKey2MicPwr();

                while (*ppucMicPwr != null)
                {
                    pucMicPwr = *ppucMicPwr;
                    ppucMicPwr++;
                    szTemp = "";

                    while (*pucMicPwr != 0)
                    {
                        char chAsciiCode = (char)(*pucMicPwr++);
                        szTemp += chAsciiCode;
                    }

                    comEditItem.Items.Add(szTemp);
                }

                // The cleared, drop-down-only combo selects an item whose text matches the cell;
                // with no match its index stays -1, and the Leave handler then falls back to the
                // second item.
                comEditItem.Text = Convert.ToString(dgvMenuKey2.SelectedCells[0].Value);

                comEditItem.Location = cEditPoint;

                comEditItem.Tag = dgvMenuKey2.SelectedCells[0];
                comEditItem.Visible = true;
                comEditItem.Focus();
            }

        End:
            return;
        }

        /// <summary>
        /// Decodes all 54 programs from the buffer into the grid, one 58-byte step per row. The
        /// cell formats written here ("N°F" or "N°C", a time string, "N%") are the ones
        /// bSaveProgramsValues parses back.
        /// </summary>
        private unsafe void vLoadProgramsValues()
        {
            short iTemperature;

            int iSaveIndex;
            int i;

            byte* pucKeyBuff;
            _MK_MK2_PROFILE* pstProg;
            _MK_MK2_PROGRAM* pstProgram;
            string szUnit = null;

            pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            pstProg = (_MK_MK2_PROFILE*)(pucKeyBuff + _MK_MK2_PROGRAM_OFFSET);
            pstProgram = (_MK_MK2_PROGRAM*)(pucKeyBuff + _MK_MK2_TEST_PROGRAM_OFFSET);

            for (iSaveIndex = 0; iSaveIndex < _MK_MK2_PROGRAM_NUMBER; iSaveIndex++)
            {
                // Temperature is stored byte-swapped as an ADC value and converted to the unit
                // given by the profile flag for display.
                if ((byte)0 == *(byte*)pstProg)
                {
                    iTemperature = (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TEMP_START)));
                    iTemperature = (short)Module1.swMkAppAdcToFahrenheit(iTemperature);
                    szUnit = "°F";
                }
                else
                {
                    iTemperature = (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TEMP_START)));
                    iTemperature = (short)Module1.swMkAppAdcToCelsius(iTemperature);
                    szUnit = "°C";
                }

                dgvMenuKey2.Rows[iSaveIndex].Cells[1].Value =
                    Convert.ToString(iTemperature) + szUnit;

                // Stage i fills time cell i*2+2 and power cell i*2+3: stage 0 goes to cells 2 and
                // 3, stage 2 to cells 6 and 7.
                for (i = 0; i < _MK_MK2_TEST_PROGRAM_NUMBER; i++)
                {
                    // The time field holds seconds, byte-swapped like the temperature; the
                    // temperature variable is reused to hold it.
                    iTemperature = (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + (_MK_MK2_PROGRAM_STAGE_SIZE * i))));

                    dgvMenuKey2.Rows[iSaveIndex].Cells[i * 2 + 2].Value = Module1.szMkConvertSecToTimeString(iTemperature);

                    dgvMenuKey2.Rows[iSaveIndex].Cells[i * 2 + 3].Value = Convert.ToString(*((byte*)pstProgram + _MK_MK2_PROGRAM_POW_START + (_MK_MK2_PROGRAM_STAGE_SIZE * i))) + "%";
                }

                pstProgram = (_MK_MK2_PROGRAM*)((byte*)pstProgram + _MK_MK2_PROGRAM_SIZE);
            }

            return;
        }

        /// <summary>
        /// An editor left open with a rejected value stops the close before any save step runs;
        /// otherwise the answer is whatever Module1.bMkSaveBeforeClosing returns for this form.
        /// </summary>
        private bool bFormClosing()
        {
            bool bRet;

            if (!(bValidateInputValue()))
            {
                bRet = false;
                goto End;
            }

            bRet = Module1.bMkSaveBeforeClosing(this);

        End:
            return bRet;
        }

        /// <summary>
        /// Encodes every grid row back into the buffer, the reverse of vLoadProgramsValues, after
        /// first settling any open editor; returns false without writing anything when that
        /// validation fails.
        /// </summary>
        public unsafe bool bSaveProgramsValues()
        {
            string szTemp = null;

            int iSaveIndex;
            int i;

            short iTemperature;

            bool bRet;

            byte* pucKeyBuff;
            _MK_MK2_PROFILE* pstProf;
            _MK_MK2_PROGRAM* pstProgram;

            if (!(bValidateInputValue()))
            {
                bRet = false;
                goto End;
            }

            pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            pstProf = (_MK_MK2_PROFILE*)(pucKeyBuff + _MK_MK2_PROGRAM_OFFSET);
            pstProgram = (_MK_MK2_PROGRAM*)(pucKeyBuff + _MK_MK2_TEST_PROGRAM_OFFSET);

            for (iSaveIndex = 0; iSaveIndex < _MK_MK2_PROGRAM_NUMBER; iSaveIndex++)
            {
                // A null cell, a string shorter than 2 or a non-number all throw, and temperature
                // 0 is then stored through the ADC conversion.
                try
                {
                    // Temperature...
                    szTemp = dgvMenuKey2.Rows[iSaveIndex].Cells[1].Value.ToString();
                    szTemp = szTemp.Remove(szTemp.Length - 2);				/* Remove "°F/°C" */

                    iTemperature = Convert.ToInt16(szTemp);
                }
                catch (Exception exception1)
                {
                    Exception exception = exception1;
                    iTemperature = 0;
                }

                if (0 == *(byte*)pstProf)						// Fahrenheit
                {
                    *(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TEMP_START) = (short)Module1.usEndianSwap(
                        (ushort)Module1.swMkAppFahrenheitToAdc(iTemperature));
                }
                else										// Celsius
                {
                    *(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TEMP_START) = (short)Module1.usEndianSwap(
                        (ushort)Module1.swMkAppCelsiusToAdc(iTemperature));
                }

                // Timer...
                for (i = 0; i < _MK_MK2_TEST_PROGRAM_NUMBER; i++)
                {
                    // Time text is turned into seconds and then byte-swapped, giving the same byte
                    // order vLoadProgramsValues reads.
                    szTemp = Convert.ToString(dgvMenuKey2.Rows[iSaveIndex].Cells[i * 2 + 2].Value);

                    iTemperature = (short)Module1.usEndianSwap((ushort)
                            (Module1.swMkConvertTimeStringToSec(szTemp)));

                    *(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + (_MK_MK2_PROGRAM_STAGE_SIZE * i)) = iTemperature;

                    // Power...
                    szTemp = Convert.ToString(dgvMenuKey2.Rows[iSaveIndex].Cells[i * 2 + 3].Value);
                    // Only the '%' is stripped; Convert.ToByte sits outside the try, so a value
                    // that is not a number from 0 to 255 throws out of this method.
                    szTemp = szTemp.Trim( new char[1]{ '%' } );

                    *((byte*)pstProgram + _MK_MK2_PROGRAM_POW_START + (_MK_MK2_PROGRAM_STAGE_SIZE * i)) = (byte)Convert.ToByte(szTemp);
                }

                pstProgram = (_MK_MK2_PROGRAM*)((byte*)pstProgram + _MK_MK2_PROGRAM_SIZE);
            }

            bRet = true;

        End:
            return bRet;
        }

        /// <summary>
        /// Settles whichever editor is visible, checking the combo, then the numeric control, then
        /// the time picker, and stops at the first visible one. It returns false only when a
        /// numeric or time value is rejected; that editor is then reset, refocused and left
        /// visible.
        /// </summary>
        private bool bValidateInputValue()
        {
            int iInit = 0;
            bool bRet = true;

            if (comEditItem.Visible)
            {
                // With nothing chosen, the second item (index 1) is picked, the same fallback
                // comEditItem_Leave uses.
                if (comEditItem.SelectedIndex < 0)
                {
                    comEditItem.SelectedIndex = 1;
                }

                comEditItem.Visible = false;

                goto End;
            }

            if (nudEditItem.Visible)
            {
                // A rejected preheat is reset to 0, not to the cell's previous value.
                if (Module1.bMkValidateMk2PreheatValue((int)nudEditItem.Value) == false)
                {
                    nudEditItem.Focus();
                    nudEditItem.Value = iInit;

                    bRet = false;
                    goto End;
                }

                nudEditItem.Visible = false;

                goto End;
            }

            if (timeEditItem.Visible)
            {
                if (Module1.bMkValidateStageTime(timeEditItem, _MK_MK2_SECONDS_OF_MAX_TIMER) == false)
                {
                    timeEditItem.Focus();
                    // Reset to 10:00, which is 600 seconds, the limit just checked.
                    timeEditItem.Value = DateTime.Parse("00:10:00");

                    bRet = false;
                    goto End;
                }

                timeEditItem.Visible = false;
            }

        End:
            return bRet;
        }

        /// <summary>
        /// Scales the designer layout by Module1's horizontal and vertical factors, and returns at
        /// once when both are 1. Row heights keep their size, so the grid height is rebuilt from
        /// them instead of being scaled.
        /// </summary>
        private void vUiDpiScale()
        {
            float fHorScale;
            float fVerScale;

            Size cSize;
            Point cPoint;

            int i;

            fHorScale = Module1.fGetHorizontalScale();
            fVerScale = Module1.fGetVerticalScale();
            if (1 == fHorScale && 1 == fVerScale)
            {
                goto End;
            }

            // Rows height no need re-scale.

            // Title columns
            dgvMenuKey2.ColumnHeadersHeight = (int)Math.Round(
                (float)dgvMenuKey2.ColumnHeadersHeight * fVerScale);

            // And the width of each column.
            for (i = 0; i < dgvMenuKey2.ColumnCount; i++)
            {
                // At a factor of 1.25 the 120-pixel label column becomes 150, and each 70-pixel
                // column becomes Math.Round(87.5) = 88.
                dgvMenuKey2.Columns[i].Width = (int)Math.Round(
                    (float)dgvMenuKey2.Columns[i].Width * fHorScale);
            }

            // DataGridView
            cSize = dgvMenuKey2.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            // The height shows exactly 18 rows plus the headers and 2 pixels, and the other 36
            // rows scroll; a 29-pixel header with 22-pixel rows gives 29 + 396 + 2 = 427.
            cSize.Height = dgvMenuKey2.ColumnHeadersHeight + (dgvMenuKey2.Rows[0].Height * _MK_MK2_COOK_PROGRAM_NUMBER) + 2;
            dgvMenuKey2.Size = cSize;
            cPoint = dgvMenuKey2.Location;
            cPoint.X = (int)Math.Round((float)cPoint.X * fHorScale);
            cPoint.Y = (int)Math.Round((float)cPoint.Y * fVerScale);
            dgvMenuKey2.Location = cPoint;

            // btnConfiguration
            cSize = btnConfiguration.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            btnConfiguration.Size = cSize;
            cPoint = btnConfiguration.Location;
            cPoint.X = (int)Math.Round((float)cPoint.X * fHorScale);
            // The button goes below the resized grid with a scaled 6-pixel gap, not at its scaled
            // designer position.
            cPoint.Y = dgvMenuKey2.Location.Y + dgvMenuKey2.Size.Height + (int)(6.0f * fVerScale);
            btnConfiguration.Location = cPoint;

            // Form size
            cSize = this.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            // Form height is taken from the button's bottom edge plus a scaled 38 pixels.
            cSize.Height = btnConfiguration.Location.Y + btnConfiguration.Size.Height + (int)(38.0f * fVerScale);
            this.Size = cSize;

            // lblStage1
            cSize = lblStage1.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            lblStage1.Size = cSize;
            cPoint = lblStage1.Location;
            cPoint.X = (int)Math.Round((float)cPoint.X * fHorScale);
            cPoint.Y = (int)Math.Round((float)cPoint.Y * fVerScale);
            lblStage1.Location = cPoint;

            // lblStage2
            cSize = lblStage2.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            lblStage2.Size = cSize;
            cPoint = lblStage2.Location;
            cPoint.X = (int)Math.Round((float)cPoint.X * fHorScale);
            cPoint.Y = (int)Math.Round((float)cPoint.Y * fVerScale);
            lblStage2.Location = cPoint;

            // lblStage3
            cSize = lblStage3.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            lblStage3.Size = cSize;
            cPoint = lblStage3.Location;
            cPoint.X = (int)Math.Round((float)cPoint.X * fHorScale);
            cPoint.Y = (int)Math.Round((float)cPoint.Y * fVerScale);
            lblStage3.Location = cPoint;

            // comEditItem
            cSize = comEditItem.Size;
            // The three editors are only resized here; vEditGridViewValue sets their location each
            // time one opens.
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            comEditItem.Size = cSize;

            // nudEditItem
            cSize = nudEditItem.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            nudEditItem.Size = cSize;

            // timeEditItem
            cSize = timeEditItem.Size;
            cSize.Width = (int)Math.Round((float)cSize.Width * fHorScale);
            cSize.Height = (int)Math.Round((float)cSize.Height * fVerScale);
            timeEditItem.Size = cSize;

        End:
            return;
        }

        /// <summary>
        /// Every selection change opens an editor for the new cell; a Leave handler deselecting its
        /// cell also lands here with nothing selected, so the call returns early.
        /// </summary>
        private void dgvMenuKey2_SelectionChanged(object sender, EventArgs e)
        {
            vEditGridViewValue();

            return;
        }

        /// <summary>
        /// Scrolling moves rows out from under an open editor, so the editor is settled first; if
        /// its value is rejected, the scroll is asked to keep its old position.
        /// </summary>
        private void dgvMenuKey2_Scroll(object sender, ScrollEventArgs e)
        {
            if (!bValidateInputValue())
            {
                e.NewValue = e.OldValue;
                goto End;
            }

            // Repaints the grid and takes focus back from the hidden editor.
            dgvMenuKey2.Refresh();
            dgvMenuKey2.Focus();

        End:
            return;
        }

        /// <summary>
        /// Writes the chosen item to the cell held in Tag, falling back to the second item when
        /// none is selected. It then deselects the cell, so clicking that cell again changes the
        /// selection and reopens the editor.
        /// </summary>
        private void comEditItem_Leave(object sender, EventArgs e)
        {
            if (comEditItem.SelectedIndex < 0)
            {
                comEditItem.SelectedIndex = 1;
            }

            ((DataGridViewCell)comEditItem.Tag).Value = comEditItem.Items[comEditItem.SelectedIndex].ToString();
            ((DataGridViewCell)comEditItem.Tag).Selected = false;

            comEditItem.Visible = false;
        }

        /// <summary>
        /// Writes a validated preheat back with the unit suffix taken from the profile flag: 350
        /// under flag 0 becomes "350°F". A rejected value resets the control to 0, refocuses it and
        /// leaves the cell unchanged.
        /// </summary>
        private unsafe void nudEditItem_Leave(object sender, EventArgs e)
        {
            int iInit = 0;
            string szUnit = null;
            decimal iTemp;
            byte* pucKeyBuff;
            _MK_MK2_PROFILE* pstProg;

            pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            pstProg = (_MK_MK2_PROFILE*)(pucKeyBuff + _MK_MK2_PROGRAM_OFFSET);

            if ((byte)0 == *(byte*)pstProg)
            {
                szUnit = "°F";
            }
            else
            {
                szUnit = "°C";
            }

            if (Module1.bMkValidateMk2PreheatValue((int)nudEditItem.Value) == false)
            {
                nudEditItem.Focus();
                nudEditItem.Value = iInit;

                goto End;
            }

            iTemp = nudEditItem.Value;
            ((DataGridViewCell)nudEditItem.Tag).Value = Convert.ToString(iTemp) + szUnit;
            ((DataGridViewCell)nudEditItem.Tag).Selected = false;

            nudEditItem.Visible = false;

        End:
            return;
        }

        /// <summary>
        /// The cell receives the picker's mm:ss text, such as "02:30", the format
        /// vEditGridViewValue and bSaveProgramsValues parse; a rejected time is reset to 10:00 and
        /// keeps the focus.
        /// </summary>
        private void timeEditItem_Leave(object sender, EventArgs e)
        {
            if (Module1.bMkValidateStageTime(timeEditItem, _MK_MK2_SECONDS_OF_MAX_TIMER) == false)
            {
                timeEditItem.Focus();
                timeEditItem.Value = DateTime.Parse("00:10:00");

                goto End;
            }

            ((DataGridViewCell)timeEditItem.Tag).Value = timeEditItem.Text;
            ((DataGridViewCell)timeEditItem.Tag).Selected = false;

            timeEditItem.Visible = false;

        End:
            return;
        }

        /// <summary>
        /// Shows the print dialog and, on OK, prints on A4; any printing error is shown in a
        /// message box.
        /// </summary>
        public void vPrintMenuKey()
        {
            PaperSize fmoPaperSize = null;
            Exception exception = null;

            if (objPrintDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // PaperSize takes hundredths of an inch, so 827 x 1169 is 8.27 x 11.69 inches.
                    fmoPaperSize = new PaperSize("A4", 827, 1169);
                    fmoPaperSize.RawKind = (int)PaperKind.A4;

                    // Set the print document to use the paper size
                    objPrintDocument.DefaultPageSettings.PaperSize = fmoPaperSize;

                    objPrintDocument.Print();
                }
                catch (Exception exception1)
                {
                    exception = exception1;
                    MessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Draws the whole key on one page, since HasMorePages is never set: the header fields, a
        /// ready-window legend and a table of 57 rows (three header rows plus 54 programs). Every
        /// position subtracts the printer's hard margins, so the coordinates are measured from the
        /// paper edge rather than from the printable area.
        /// </summary>
        private unsafe void vPrintPage(PrintPageEventArgs e)
        {
            int y = 0;
            string szRet = null;
            StringFormat strFormat = null;
            Font faPrint = null;

            int i;
            float f_X_MarginX;
            float f_Y_MarginY;

            Pen pPen = null;
            int x;
            short iTemp;
            byte* pucKeyBuff;
            byte* pucBand;
            _MK_MK2_PROFILE* pstProg;
            _MK_MK2_PROGRAM* pstProgram;

            pPen = new Pen(Color.Black, 1);

            strFormat = new StringFormat();

            f_X_MarginX = objPrintDocument.DefaultPageSettings.HardMarginX;
            f_Y_MarginY = objPrintDocument.DefaultPageSettings.HardMarginY;

            pucKeyBuff = Module1.pucMkAppGetKeyBuff();
            pstProg = (_MK_MK2_PROFILE*)(pucKeyBuff + _MK_MK2_PROGRAM_OFFSET);

            faPrint = new Font("Arial", 18, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;
            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y = 170 - (int)f_Y_MarginY;
            e.Graphics.DrawString("ZenneNia 504", faPrint, Brushes.Black, x, y, strFormat);


            pPen.Width = (float)1.5;

            faPrint = new Font("Arial", 8, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y = 200 - 3 - (int)f_Y_MarginY;
            e.Graphics.DrawString("Key Name", faPrint, Brushes.Black, x, y, strFormat);
            x = 240 - (int)f_X_MarginX;
            e.Graphics.DrawRectangle(pPen, x, y, 142, 14);

            faPrint = new Font("Arial", 8, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y += 14;
            e.Graphics.DrawString("Ready Window", faPrint, Brushes.Black, x, y, strFormat);
            x = 240 - (int)f_X_MarginX;
            e.Graphics.DrawRectangle(pPen, x, y, 55, 14);
            strFormat.Alignment = StringAlignment.Far;
            // Right-aligned at x + 55, the right edge of the 55-wide box.
            e.Graphics.DrawString(Convert.ToString(*((byte*)pstProg + _MK_MK2_PROFILE_MenuKeyReadyScreenIndex)), faPrint, Brushes.Black, (x + 55), y, strFormat);
            faPrint = new Font("Arial", 8, FontStyle.Regular);
            x += 79;
            strFormat.Alignment = StringAlignment.Near;
            szRet = "(1-13) = 15-75°C, 30-150°F";
            e.Graphics.DrawString(szRet, faPrint, Brushes.Black, x, y, strFormat);


            faPrint = new Font("Arial", 8, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y += 14;
            e.Graphics.DrawString("Key Code", faPrint, Brushes.Black, x, y, strFormat);
            x = 240 - (int)f_X_MarginX;
            e.Graphics.DrawRectangle(pPen, x, y, 55, 14);
            strFormat.Alignment = StringAlignment.Far;
            // Takes the low nibble of each of three bytes: bytes 1, 2 and 3 give 0x321, which
            // prints in hex as "321".
            iTemp = (short)((*(pucKeyBuff + _MK_MK2_KEY_CODE_OFFSET + 0)) & 0x0F);
            iTemp = (short)(iTemp | ((*(pucKeyBuff + _MK_MK2_KEY_CODE_OFFSET + 1) << 4) & 0xF0));
            iTemp = (short)(iTemp | ((*(pucKeyBuff + _MK_MK2_KEY_CODE_OFFSET + 2) << 8) & 0x0F00));
            e.Graphics.DrawString(Convert.ToString(iTemp, 16), faPrint, Brushes.Black, (x + 55), y, strFormat);
            faPrint = new Font("Arial", 8, FontStyle.Regular);
            x += 79;
            strFormat.Alignment = StringAlignment.Near;
            szRet = "(0-999 Menu revision number)";
            e.Graphics.DrawString(szRet, faPrint, Brushes.Black, x, y, strFormat);


            faPrint = new Font("Arial", 8, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y += 14;
            e.Graphics.DrawString("Oven Preheat", faPrint, Brushes.Black, x, y, strFormat);
            x = 240 - (int)f_X_MarginX;
            e.Graphics.DrawRectangle(pPen, x, y, 55, 14);
            strFormat.Alignment = StringAlignment.Far;
            // Preheat is assembled high byte first: bytes 0x01 and 0x2C give 0x012C, an ADC value
            // of 300.
            iTemp = (short)((*(pucKeyBuff + _MK_MK2_PREHEAT_TEMP_OFFSET)) << 8);
            iTemp = (short)(iTemp | *(pucKeyBuff + _MK_MK2_PREHEAT_TEMP_OFFSET + 1));

            // iTemp holds the ADC value.
            if ((byte)0 != *(byte*)pstProg)		// Celsius
            {
                szRet = Convert.ToString(Module1.swMkAppAdcToCelsius(iTemp)) + "°C";
            }
            else								// Fahrenheit
            {
                szRet = Convert.ToString(Module1.swMkAppAdcToFahrenheit(iTemp)) + "°F";
            }

            e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (x + 55), y, strFormat);
            faPrint = new Font("Arial", 8, FontStyle.Regular);
            x += 79;
            strFormat.Alignment = StringAlignment.Near;
            if ((byte)0 != *(byte*)pstProg)		// Celsius
            {
                szRet = "(°C, Max " + _MK_MK2_MAX_TEMP_IN_C + "°C)";
            }
            else								// Fahrenheit
            {
                szRet = "(°F, Max " + _MK_MK2_MAX_TEMP_IN_F + "°F)";
            }

            e.Graphics.DrawString(szRet, faPrint, Brushes.Black, x, y, strFormat);

            pPen.Width = 1;

            x = 572 - (int)f_X_MarginX;
            y = 200 - 3 - (int)f_Y_MarginY;
            // Legend box: a title line plus 13 band lines of 14 each, 196 high plus the border.
            e.Graphics.DrawRectangle(pPen, x, y, 98, 197);

            faPrint = new Font("Arial", 8, FontStyle.Bold);
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            e.Graphics.DrawString("Ready Window", faPrint, Brushes.Black, x, y, strFormat);

            faPrint = new Font("Arial", 8, FontStyle.Regular);
            // Each line joins band i from the Celsius table and band i from the Fahrenheit table,
            // both null-terminated byte strings, as "n = °C text / °F text".
            for (i = 0; i < _MK_MK2_REDAY_TEMP_BAND_NUMBER; i++)
            {
                szRet = Convert.ToString(i + 1) + " = ";

                // Temperature band C string...
                for (pucBand = ((byte**)Module1.pucMkAppGetMenuKey2TempBandC())[i]; *pucBand != 0; pucBand++)
                {
                    ushort ascii = *pucBand;
                    szRet += (char)ascii;
                }

                szRet += " / ";

                // Temperature band F string...
                for (pucBand = ((byte**)Module1.pucMkAppGetMenuKey2TempBandF())[i]; *pucBand != 0; pucBand++)
                {
                    ushort ascii = *pucBand;
                    szRet += (char)ascii;
                }

                y += 14;
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, x, y, strFormat);
            }

            pPen.Width = (float)1.5;

            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y = 270 - (int)f_Y_MarginY;
            strFormat.Alignment = StringAlignment.Center;

            faPrint = new Font("Arial", 8, FontStyle.Bold);
            // Text from here on is centred on each x, which is measured from the table's left edge
            // at 140.
            e.Graphics.DrawString("Stage1", faPrint, Brushes.Black, (140 + 191 - f_X_MarginX), y, strFormat);
            e.Graphics.DrawString("Stage2", faPrint, Brushes.Black, (140 + 276 - f_X_MarginX), y, strFormat);
            e.Graphics.DrawString("Stage3", faPrint, Brushes.Black, (140 + 361 - f_X_MarginX), y, strFormat);

            e.Graphics.DrawString("Time", faPrint, Brushes.Black, (140 + 169 - f_X_MarginX), (y + 14), strFormat);
            e.Graphics.DrawString("Time", faPrint, Brushes.Black, (140 + 254 - f_X_MarginX), (y + 14), strFormat);
            e.Graphics.DrawString("Time", faPrint, Brushes.Black, (140 + 339 - f_X_MarginX), (y + 14), strFormat);

            e.Graphics.DrawString("Pad / Load", faPrint, Brushes.Black, (140 + 35.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("Preheat", faPrint, Brushes.Black, (140 + 110.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("M", faPrint, Brushes.Black, (140 + 159.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("S", faPrint, Brushes.Black, (140 + 180.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("Power", faPrint, Brushes.Black, (140 + 211 - f_X_MarginX), (y + 28), strFormat);

            e.Graphics.DrawString("M", faPrint, Brushes.Black, (140 + 244.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("S", faPrint, Brushes.Black, (140 + 265.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("Power", faPrint, Brushes.Black, (140 + 296 - f_X_MarginX), (y + 28), strFormat);

            e.Graphics.DrawString("M", faPrint, Brushes.Black, (140 + 329.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("S", faPrint, Brushes.Black, (140 + 350.5f - f_X_MarginX), (y + 28), strFormat);
            e.Graphics.DrawString("Power", faPrint, Brushes.Black, (140 + 381 - f_X_MarginX), (y + 28), strFormat);


            faPrint = new Font("Arial", 8, FontStyle.Regular);
            pstProgram = (_MK_MK2_PROGRAM*)(pucKeyBuff + _MK_MK2_TEST_PROGRAM_OFFSET);
            for (i = 0; i < _MK_MK2_PROGRAM_NUMBER; i++)
            {
                // Every third row (i = 2, 5, 8 and so on) is shaded before its text is drawn, so
                // the text stays on top.
                if (0 == (i + 1) % 3)
                {
                    // Row i sits at y + (i + 3) * 14, below the three header rows; the shading
                    // starts 1 pixel higher.
                    e.Graphics.FillRectangle(Brushes.LightGray, (140 - 2 - f_X_MarginX), (y + ((i + 3) * 14) - 1), 406, 14);
                }

                szRet = Convert.ToString((i % _MK_MK2_COOK_PROGRAM_NUMBER) + 1);

                if (i > _MK_MK2_370F_PROGRAM_INDEX - 1)
                {
                    szRet += " FULL";
                }
                else if (i > _MK_MK2_185F_PROGRAM_INDEX - 1)
                {
                    szRet += " HALF";
                }
                else
                {
                    szRet += " QUARTER";
                }

                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 35.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);

                iTemp = (short)Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TEMP_START)));
                if (0 == *(byte*)pstProg)																		// Fahrenheit
                {
                    szRet = Convert.ToString(Module1.swMkAppAdcToFahrenheit(iTemp)) + "°F";
                }
                else																					// Celsius
                {
                    szRet = Convert.ToString(Module1.swMkAppAdcToCelsius(iTemp)) + "°C";
                }

                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 110.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);

                // Stage time in seconds is split into minutes and zero-padded seconds: 65 gives
                // "1" and "05", and 150 gives "2" and "30".
                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START))) / _MK_MK2_SECONDS_OF_MINUTE);
                szRet = Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 159.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START))) % _MK_MK2_SECONDS_OF_MINUTE);
                szRet = ((iTemp < 10) ? "0" : "") + Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 180.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                szRet = Convert.ToString(*((byte*)pstProgram + _MK_MK2_PROGRAM_POW_START)) + "%";
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 211 - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);

                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + _MK_MK2_PROGRAM_STAGE_SIZE))) / _MK_MK2_SECONDS_OF_MINUTE);
                szRet = Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 244.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + _MK_MK2_PROGRAM_STAGE_SIZE))) % _MK_MK2_SECONDS_OF_MINUTE);
                szRet = ((iTemp < 10) ? "0" : "") + Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 265.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                szRet = Convert.ToString(*((byte*)pstProgram + _MK_MK2_PROGRAM_POW_START + _MK_MK2_PROGRAM_STAGE_SIZE)) + "%";
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 296 - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);

                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + 2 * _MK_MK2_PROGRAM_STAGE_SIZE))) / _MK_MK2_SECONDS_OF_MINUTE);
                szRet = Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 329.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                iTemp = (short)(Module1.usEndianSwap((ushort)(*(short*)((byte*)pstProgram + _MK_MK2_PROGRAM_TIM_START + 2 * _MK_MK2_PROGRAM_STAGE_SIZE))) % _MK_MK2_SECONDS_OF_MINUTE);
                szRet = ((iTemp < 10) ? "0" : "") + Convert.ToString(iTemp);
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 350.5f - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);
                szRet = Convert.ToString(*((byte*)pstProgram + _MK_MK2_PROGRAM_POW_START + 2 * _MK_MK2_PROGRAM_STAGE_SIZE)) + "%";
                e.Graphics.DrawString(szRet, faPrint, Brushes.Black, (140 + 381 - f_X_MarginX), (y + ((i + 3) * 14)), strFormat);

                pstProgram = (_MK_MK2_PROGRAM*)((byte*)pstProgram + _MK_MK2_PROGRAM_SIZE);
            }

            x = 140 - 2 - (int)f_X_MarginX;				/* Pen width 1.5 */
            y = 270 - (int)f_Y_MarginY;

            // The outer border is 14 * (54 + 3) = 798 high; the vertical lines below at 288, 373
            // and 458, 85 apart, divide the preheat and the three stages.
            e.Graphics.DrawRectangle(pPen, x, y, 406, 14 * (_MK_MK2_PROGRAM_NUMBER + 3));

            x = 288 - (int)f_X_MarginX;
            e.Graphics.DrawLine(pPen, x, y, x, y + 14 * (_MK_MK2_PROGRAM_NUMBER + 3));

            x = 288 + 85 - (int)f_X_MarginX;
            e.Graphics.DrawLine(pPen, x, y, x, y + 14 * (_MK_MK2_PROGRAM_NUMBER + 3));

            x = 288 + 85 + 85 - (int)f_X_MarginX;
            e.Graphics.DrawLine(pPen, x, y, x, y + 14 * (_MK_MK2_PROGRAM_NUMBER + 3));

            x = (140 - (int)(f_X_MarginX + 2));				/* Pen width 1.5 */
            // Horizontal rule under the three header rows, 42 below the top.
            e.Graphics.DrawLine(pPen, x, (y + 14 * 3), (x + 406), (y + 14 * 3));

            return;
        }

        /// <summary>
        /// Print units are set on the page's Graphics before drawing, so every coordinate in
        /// vPrintPage is read in those units.
        /// </summary>
        private void objPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Module1.vSetPrintUnits(e.Graphics);
            vPrintPage(e);

            return;
        }
    }
}
