/*
 * Draws one fixed-layout printed page listing the oven's settings, reading every value from
 * clsOven and every caption from arszPrintLabels, using the column picked by
 * Module1.nPrintLangIndex. The page is a stack of sections at hard-coded vertical offsets (50,
 * 123, 298, 369, 548, 621, 849, 922). Each section starts with an icon from lstPrintSettingsIcons
 * in a framed box at x = 50 and ends with a 710-unit divider line. Option states are shown with
 * icon pairs from lstPrintSettingsControlsIcons: images 0/1 for one-of-several choices and images
 * 2/3 for on/off flags. After drawing, the method advances Module1.nPrintPageIndex and asks for
 * another page, so it has to be called from a PrintPage handler that can continue printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MenuConnect
{
    public partial class MC_frmCBRFile : Form
    {
        // User selected to print the settings; print out the settings
        private void vPrintSettingPage(PrintPageEventArgs e)
        {
            // nChk and nCnt are reused as loop counters by every section, and fXPos/fYPos are
            // recomputed from absolute numbers at each step rather than carried over, so sections
            // can be moved independently.
            int nChk, nCnt;
            float fXPos, fYPos;
            int nFormatIdx, nHour, nMinutes;
            Font pFormatFont;
            String szPrintOut;
            StringFormat pFormatRight, pFormatLeft;
            Pen pPenGrey;

            // pFormatFont is assigned a new Font before each group of text and is never reused
            // across sizes, so the last assignment before a DrawString decides its size and
            // weight.
            pFormatFont = null;
            szPrintOut = null;
            pFormatLeft = new StringFormat();
            // Despite its name, this pen is black with width 1, and every frame and divider on the
            // page uses it.
            pPenGrey = new Pen(System.Drawing.Color.Black, 1);
            
            // nFormatIdx is a second language index taken from arnPrintLanguages for the current
            // print language; only the preheat label lookup (OvenPreheat.Label) uses it, while
            // captions index arszPrintLabels with nPrintLangIndex directly.
            nFormatIdx = Convert.ToInt32(arnPrintLanguages[Module1.nPrintLangIndex]);
            fXPos = 50;
            fYPos = 50;
            // draw out the settings icon
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[0], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            // The frame is drawn over the icon at exactly the icon's size, giving each section
            // header its box.
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            pFormatLeft.Alignment = StringAlignment.Near;
            pFormatLeft.LineAlignment = StringAlignment.Center;
            pFormatFont = new Font("Arial",12,FontStyle.Bold);
            // The title starts 10 units right of the icon. With LineAlignment Center and y at the
            // icon's vertical middle, the text is centred on the icon (for example, a 48-high icon
            // centres it at y = 74).
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 10);
            fYPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Height/2);
            e.Graphics.DrawString(arszPrintLabels[13,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos,pFormatLeft);

            fXPos = (float)50;
            fYPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Height + 10);
            // Divider under the title; 710 units wide from x = 50, like every other section
            // divider.
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            // draw out user interface settings
            fXPos = (float)50;
            // The user interface section starts at a fixed y of 123, not one taken from the title
            // height, so a taller icon image list would overlap the sections.
            fYPos = (float)123;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[1], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            pFormatFont = new Font("Arial",10,FontStyle.Bold);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 10);
            fYPos = (float)123;
            e.Graphics.DrawString(arszPrintLabels[14,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            pFormatFont = new Font("Arial",10,FontStyle.Regular);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40);
            // Option rows start 25 below the section caption. Each later row moves down by one
            // control-icon height, and rows are indented by 40 (a main choice) or 80 (a flag that
            // belongs to the choice above it).
            fYPos = (float)(123 + 25);
            // ServeMode picks one of two exclusive modes. A non-zero value marks this row (label
            // 18) with image 0 and the row for label 20 with image 1; zero does the reverse, so
            // exactly one of the two rows shows image 0.
            if (0 != clsOven.ServeMode)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[0], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[1], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            // The caption follows the radio icon directly with no gap, while the flag rows add a
            // 5-unit gap after their icon.
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width;
            e.Graphics.DrawString(arszPrintLabels[18,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            // Indented to 80 so the AllowQSEscape flag (label 19) reads as part of the ServeMode
            // option printed above it.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 80);
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height;
            if (clsOven.AllowQSEscape) // time serving escape
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width + 5;
            e.Graphics.DrawString(arszPrintLabels[19,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40);
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height;
            // The inverse test of the first ServeMode row: this row (label 20) gets image 0 when
            // ServeMode is zero.
            if (0 == clsOven.ServeMode)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[0], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[1], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width;
            e.Graphics.DrawString(arszPrintLabels[20,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 80);
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height;
            // ManualMode is shown as a flag nested under the label 20 row, the same way
            // AllowQSEscape is nested under label 18.
            if (clsOven.ManualMode)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width + 5;
            e.Graphics.DrawString(arszPrintLabels[21,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            // An extra 10 units of space separate the favourites flags from the mode group above
            // them.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40);
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height + 10;
            // Labels 22 and 23 are both drawn from the ShowFavorites flag, so the two rows always
            // show the same state.
            if (clsOven.ShowFavorites)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width + 5;
            e.Graphics.DrawString(arszPrintLabels[22,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width +40);
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height;
            if (clsOven.ShowFavorites)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            fXPos += lstPrintSettingsControlsIcons.ImageSize.Width + 5;
            e.Graphics.DrawString(arszPrintLabels[23,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);

            // The divider's y depends on the control-icon height, unlike the section starts around
            // it, which are absolute.
            fXPos = (float)50;
            fYPos += lstPrintSettingsControlsIcons.ImageSize.Height + 10;
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            // draw sound and language settings
            fXPos = (float)50;
            // The sound-and-language section starts at a fixed y of 298.
            fYPos = (float)298;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[2], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            pFormatFont = new Font("Arial",10,FontStyle.Bold);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 10);
            fYPos = (float)298;
            e.Graphics.DrawString(arszPrintLabels[15,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);
            // One radio entry is drawn per language in clsOven.Fonts, 150 units apart on a single
            // row. With 5 languages, the last one starts 600 units right of the first and is not
            // wrapped. If LanguageCount is 0, only the caption is printed.
            for(nChk = 0; nChk < clsOven.LanguageCount; nChk++)
            {
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 150*nChk + 40);
                fYPos = (float)(298 + lstPrintSettingsIcons.ImageSize.Height/2);
                // CurrentLanguage is compared with the loop index, so it is taken to be a
                // zero-based position in clsOven.Fonts; a value outside the range marks no
                // language.
                if(clsOven.CurrentLanguage == nChk)
                {
                    e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[0], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
                }
                else
                {
                    e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[1], fXPos, fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
                }
                pFormatFont = new Font("Arial",10,FontStyle.Regular);
                fXPos += lstPrintSettingsControlsIcons.ImageSize.Width + 5;
                // The language name comes from the Fonts entry itself, not from arszPrintLabels,
                // so it is printed the same in every print language.
                e.Graphics.DrawString(clsOven.Fonts[nChk].LanguageName,pFormatFont,Brushes.Black,fXPos,fYPos);
            }
            fXPos = (float)50;
            fYPos = (float)(298 + lstPrintSettingsIcons.ImageSize.Height + 10);
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            // draw the preheat settings
            fXPos = (float)50;
            // The preheat section starts at a fixed y of 369: a header row with labels 24-26, an
            // underline, then six setting rows.
            fYPos = (float)369;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[3], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            pFormatFont = new Font("Arial",10,FontStyle.Bold);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 10);
            fYPos = (float)369;
            e.Graphics.DrawString(arszPrintLabels[16,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);
            pFormatLeft.Alignment = StringAlignment.Near;
            pFormatLeft.LineAlignment = StringAlignment.Near;
            pFormatFont = new Font("Arial",10,FontStyle.Bold);
            fYPos += 30;
            // Column headers sit at offsets 60, 130 and 280 from the icon's right edge. The third
            // column gets an extra 80 (60 + 2·70 + 80 = 280), which matches the x positions used
            // by the row loop below.
            for(nChk = 0; nChk < 3; nChk++)
            {
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60 + nChk*70);
                if(2 == nChk)
                {
                    fXPos += 80;
                }
                e.Graphics.DrawString(arszPrintLabels[nChk + 24,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);
            }
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60);
            // The header underline is placed one measured text height below the header, using
            // label 24 in the bold font, and spans the 290 units of the three columns.
            fYPos += e.Graphics.MeasureString(arszPrintLabels[24,Module1.nPrintLangIndex],pFormatFont).Height;
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+290,fYPos);
            pFormatFont = new Font("Arial",10,FontStyle.Regular);
            fYPos += 5;
            // Exactly six preheat slots are printed: slot number, value, and the slot's label from
            // OvenPreheat.Label[slot, nFormatIdx].
            for(nChk = 0; nChk < 6; nChk++)
            {
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60);
                e.Graphics.DrawString(System.Convert.ToString(nChk + 1),pFormatFont,Brushes.Black,fXPos,fYPos);
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60 + 70);
                // A slot value of -1 prints label 27 and 0 prints label 28. Any other value is a
                // temperature: it is printed as stored with label 11 when TempUnit is true, or
                // passed through nLibUtilConvertToCelsius and given label 10 when false.
                if((-1 != clsOven.OvenPreheat.Settings[nChk]) && (0 != clsOven.OvenPreheat.Settings[nChk]))
                {
                    if(clsOven.TempUnit)
                    {
                        szPrintOut = System.Convert.ToString(clsOven.OvenPreheat.Settings[nChk]) + arszPrintLabels[11,Module1.nPrintLangIndex];
                    }
                    else
                    {
                        szPrintOut = System.Convert.ToString(Module1.nLibUtilConvertToCelsius(clsOven.OvenPreheat.Settings[nChk])) + arszPrintLabels[10,Module1.nPrintLangIndex];
                    }
                }
                else if(-1 == clsOven.OvenPreheat.Settings[nChk])
                {
                    szPrintOut = arszPrintLabels[27,Module1.nPrintLangIndex];
                }
                else if(0 == clsOven.OvenPreheat.Settings[nChk])
                {
                    szPrintOut = arszPrintLabels[28,Module1.nPrintLangIndex];
                }
                else
                {
                    szPrintOut = "";
                }
                e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,fXPos,fYPos);
                // Label column x: 60 + 140 + 80 = 280 past the icon, the same position as the
                // third header.
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60 + 140);
                fXPos += 80;
                e.Graphics.DrawString(clsOven.OvenPreheat.Label[nChk,nFormatIdx],pFormatFont,Brushes.Black,fXPos,fYPos);
                // Each row moves down by the measured height of a one-digit string in the regular
                // 10-point font, so the row pitch follows the font rather than a fixed step.
                fYPos += e.Graphics.MeasureString(System.Convert.ToString(nChk),pFormatFont).Height;
            }
            fXPos = (float)50;
            fYPos += 10;
            // This divider follows the six measured rows, but the next section still starts at the
            // fixed y of 548. Larger row heights would therefore push the line into the sound
            // section.
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            fXPos = (float)50;
            fYPos = (float)548;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[4], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            pFormatFont = new Font("Arial",10,FontStyle.Bold);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 10);
            fYPos = (float)548;
            e.Graphics.DrawString(arszPrintLabels[17,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60);
            // The three sound sub-icons are centred on the section icon's middle and shifted 10
            // units down. They sit 150 units apart, and the text below uses the same 150 spacing
            // so each value lines up beside its icon.
            fYPos = (float)(548 + (float)lstPrintSettingsIcons.ImageSize.Height/2 - (float)lstPrintSettingsSubIcons.ImageSize.Height/2 + 10);
            e.Graphics.DrawImage(lstPrintSettingsSubIcons.Images[0], fXPos, fYPos, lstPrintSettingsSubIcons.ImageSize.Width, lstPrintSettingsSubIcons.ImageSize.Height);
            e.Graphics.DrawImage(lstPrintSettingsSubIcons.Images[1], fXPos + 150, fYPos, lstPrintSettingsSubIcons.ImageSize.Width, lstPrintSettingsSubIcons.ImageSize.Height);
            e.Graphics.DrawImage(lstPrintSettingsSubIcons.Images[2], fXPos + 300, fYPos, lstPrintSettingsSubIcons.ImageSize.Width, lstPrintSettingsSubIcons.ImageSize.Height);
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Near;
            pFormatRight.LineAlignment = StringAlignment.Center;
            pFormatFont = new Font("Arial",10,FontStyle.Regular);
            // Values start one sub-icon width plus 10 past the sub-icon's left edge. pFormatRight
            // has Near alignment here, so the text is left-aligned even though the name says
            // otherwise.
            fXPos = (float)50 + lstPrintSettingsIcons.ImageSize.Width + 60 + lstPrintSettingsSubIcons.ImageSize.Width + 10;
            fYPos = (float)(548 + (float)lstPrintSettingsIcons.ImageSize.Height/2 + 10);
            // VolumeControl is printed as a number with a literal percent sign, for example 80 →
            // "80%".
            szPrintOut = System.Convert.ToString(clsOven.VolumeControl) + "%";
            e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,fXPos,fYPos,pFormatRight);
            // SoundFrequency selects its caption by offset: a value of 2 reads label 42. The
            // method relies on the value staying within the label rows reserved from 40 onward.
            szPrintOut = arszPrintLabels[clsOven.SoundFrequency + 40, Module1.nPrintLangIndex];
            e.Graphics.DrawString(szPrintOut, pFormatFont, Brushes.Black, (float)(fXPos + 150), fYPos, pFormatRight);
            // The ClickSound flag icon is moved up by half its height, so its centre sits on the
            // text line that was drawn with centre alignment.
            if (clsOven.ClickSound)
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2], (float)(fXPos + 300), fYPos-(float)lstPrintSettingsControlsIcons.ImageSize.Height/2, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }
            else
            {
                e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3], (float)(fXPos + 300), fYPos - (float)lstPrintSettingsControlsIcons.ImageSize.Height / 2, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
            }

            fXPos = (float)50;
            fYPos = (float)(548 + lstPrintSettingsIcons.ImageSize.Height + 10);
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            fXPos = (float)50;
            // The auto-preheat timer table starts at y 621 to the right of its icon. It has 8 rows
            // of 26 units (208 total): day names, an enabled flag, a column-header row, then 5
            // setpoint rows.
            fYPos = (float)621;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[5], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            // draw the tables
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40);
            fYPos = (float)621;
            // Nine horizontal lines (0 through 8) bound the 8 rows, and each spans 620 units: a
            // 60-unit row-number column plus 7 day columns of 80.
            for(nChk = 0; nChk <= 8; nChk++)
            {
                // printing horizontal lines
                e.Graphics.DrawLine(pPenGrey,fXPos,fYPos+nChk*26,fXPos+620,fYPos+nChk*26);
            }
            // these are the vertical lines
            e.Graphics.DrawLine(pPenGrey,fXPos,fYPos,fXPos,fYPos+208);
            e.Graphics.DrawLine(pPenGrey,fXPos + 60,fYPos,fXPos+60,fYPos+208);
            // Each pass draws the right edge of one day column at 60 + 80·(k+1). It also draws a
            // half-column split at 60 + 80·k + 40, starting at y + 52 so that the day-name and
            // enabled rows stay undivided.
            for(nChk = 0; nChk < 7; nChk++)
            {
                // split the column into 2 right after settings time and preheat
                e.Graphics.DrawLine(pPenGrey,fXPos + 60 + (nChk + 1)*80,fYPos,fXPos + 60 + (nChk + 1)*80,fYPos+208);
                // separating the day box one day
                e.Graphics.DrawLine(pPenGrey,fXPos + 60 + (nChk)*80 + 40,fYPos + 52,fXPos + 60 + (nChk)*80 + 40,fYPos+208);
            }
            pFormatFont = new Font("Arial",8,FontStyle.Regular);
            // Day-name centres are 100 units into the table: 60 for the number column plus half of
            // an 80-unit day column. Each next day is 80 further right, and y = 621 + 13 is the
            // middle of the first row.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40 + 60 + 40);
            fYPos = (float)(621+13);
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Center;
            pFormatRight.LineAlignment = StringAlignment.Center;
            for(nChk = 0; nChk < 7; nChk++)
            {
                // Day names come from labels 30 to 36, one for each AutoPreheatTimer entry in the
                // same order.
                e.Graphics.DrawString(arszPrintLabels[30 + nChk, Module1.nPrintLangIndex], pFormatFont, Brushes.Black, fXPos + (80 * nChk), fYPos, pFormatRight);
            }
            // Label 37 is centred in the 60-unit number column (table left + 30) on the second
            // row, whose middle is 621 + 26 + 13.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 30 + 40);
            fYPos = (float)(621+26+13);
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Center;
            pFormatRight.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(arszPrintLabels[37,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos,fYPos,pFormatRight);
            // Enabled icons are offset by half their width and height so that they centre on the
            // same points as the day names, one row lower.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40 + 60 + 40 - (float)lstPrintSettingsControlsIcons.ImageSize.Width/2);
            fYPos = (float)(621+26+13-(float)lstPrintSettingsControlsIcons.ImageSize.Height/2);
            for(nChk = 0; nChk < 7; nChk++)
            {
                // Each day's isEnabled flag selects image 2 or 3, the same on/off pair used for
                // the other flags.
                if(true == clsOven.AutoPreheatTimer[nChk].isEnabled)
                {
                    e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[2],fXPos + 80*nChk,fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
                }
                else
                {
                    e.Graphics.DrawImage(lstPrintSettingsControlsIcons.Images[3],fXPos + 80*nChk,fYPos, lstPrintSettingsControlsIcons.ImageSize.Width, lstPrintSettingsControlsIcons.ImageSize.Height);
                }
            }
            // Row numbers 1-5 are right-aligned (Far) against the line at table left + 60. Their y
            // of 712 = 621 + 3·26 + 13 is the middle of the fourth row, the first setpoint row.
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40 + 60);
            fYPos = (float)712;
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Far;
            pFormatRight.LineAlignment = StringAlignment.Center;
            for(nChk = 0; nChk < 5; nChk++)
            {
                e.Graphics.DrawString(System.Convert.ToString(nChk + 1),pFormatFont,Brushes.Black,fXPos, fYPos+nChk*26,pFormatRight);
            }
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Center;
            pFormatRight.LineAlignment = StringAlignment.Center;
            // For each day, the third row gets label 38 centred in the left half of the column (x
            // + 20) and the temperature unit label in the right half (x + 60). The setpoints below
            // then fill the same two halves.
            for(nChk = 0; nChk < 7; nChk++)
            {
                fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 40 + 60 + 80*nChk);
                fYPos = (float)621+65;
                e.Graphics.DrawString(arszPrintLabels[38,Module1.nPrintLangIndex],pFormatFont,Brushes.Black,fXPos + 20,fYPos,pFormatRight);
                if(true == clsOven.TempUnit)
                {
                    szPrintOut = arszPrintLabels[11,Module1.nPrintLangIndex];
                }
                else
                {
                    szPrintOut = arszPrintLabels[10,Module1.nPrintLangIndex];
                }
                e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,fXPos + 60,fYPos,pFormatRight);
                // fYPos is reset for every day because the inner loop positions each entry as 712
                // + nCnt·26.
                fYPos = (float)712;										// initial offset for every of the entries
                for(nCnt = 0; nCnt < 5; nCnt++)				 			    // printing 5 lines of entries
                {
                    szPrintOut = "";
                    // A setpoint time of -1 leaves that row blank for the day. Later setpoints are
                    // still printed, in their own rows.
                    if(-1 == clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].time)
                    {
                        continue;
                    }
                    // The time is a count of seconds formatted as zero-padded HH:MM. For example,
                    // 27000 → 27000/3600 = 7 hours and (27000/60)%60 = 30 minutes, giving "07:30".
                    // Seconds are dropped, and hours are not wrapped, so a value of 90000 prints
                    // "25:00".
                    nHour = clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].time/3600;
                    if(10 > nHour)
                    {
                        szPrintOut += "0";
                    }
                    szPrintOut += System.Convert.ToString(nHour)+":";
                    nMinutes = (clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].time/60)%60;
                    if(10 > nMinutes)
                    {
                        szPrintOut += "0";
                    }
                    szPrintOut += System.Convert.ToString(nMinutes);
                    e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,(float)(fXPos + 20),(float)(fYPos+nCnt*26),pFormatRight);
                    // A temp of 0 prints label 43 and 6969 prints label 44. In both, spaces are
                    // turned into line breaks so the text stacks inside the 40-unit half column.
                    // Any other value is a temperature converted by TempUnit, as in the preheat
                    // slots.
                    if(0 == clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].temp)
                    {
                        szPrintOut = arszPrintLabels[43,Module1.nPrintLangIndex].Replace(' ', '\n');
                    }
                    else if(6969 == clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].temp)
                    {
                        szPrintOut = arszPrintLabels[44, Module1.nPrintLangIndex].Replace(' ', '\n');
                    }
                    else if(true == clsOven.TempUnit)
                    {
                        szPrintOut = System.Convert.ToString(clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].temp) + arszPrintLabels[11,Module1.nPrintLangIndex];
                    }
                    else
                    {
                        szPrintOut = System.Convert.ToString(Module1.nLibUtilConvertToCelsius(clsOven.AutoPreheatTimer[nChk].setpoint[nCnt].temp)) + arszPrintLabels[10,Module1.nPrintLangIndex];
                    }
                    e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,(float)(fXPos + 60),(float)(fYPos+nCnt*26),pFormatRight);
                }
            }
            fXPos = (float)50;
            // Fixed divider at 839, a little below the last table row edge at 621 + 208 = 829.
            fYPos = 839;
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            fXPos = (float)50;
            // The band section: one line of text at the icon's vertical middle, made of the band
            // value, a unit label and label 29.
            fYPos = (float)849;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[6], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            pFormatFont = new Font("Arial",10,FontStyle.Regular);
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Near;
            pFormatRight.LineAlignment = StringAlignment.Center;
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width+60);
            fYPos = (float)(849 + (float)lstPrintSettingsIcons.ImageSize.Height/2);
            // TempBand is held in tenths: with TempUnit true it is divided by 10 with integer
            // division, so 155 prints as 15 with label 11.
            if(clsOven.TempUnit)
            {
                szPrintOut = System.Convert.ToString(clsOven.TempBand/10);
                szPrintOut += arszPrintLabels[11,Module1.nPrintLangIndex];
            }
            else
            {
                // For the other unit, 320 is added to TempBand and the sum is cast to short. It
                // then goes through uwZenneNiaTempBandFtoC, and that result is divided by 10,
                // again truncating.
                szPrintOut = System.Convert.ToString(Module1.uwZenneNiaTempBandFtoC((short)(clsOven.TempBand+320))/10);
                szPrintOut += arszPrintLabels[10,Module1.nPrintLangIndex];
            }
            szPrintOut += " "+ arszPrintLabels[29,Module1.nPrintLangIndex];
            e.Graphics.DrawString(szPrintOut,pFormatFont,Brushes.Black,fXPos,fYPos,pFormatRight);


            fXPos = (float)50;
            fYPos = (float)(849 + lstPrintSettingsIcons.ImageSize.Height + 10);
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);

            fXPos = (float)50;
            // Last section at y 922: two sub-icons 250 apart, each followed by one of the stored
            // password strings.
            fYPos = 922;
            e.Graphics.DrawImage(lstPrintSettingsIcons.Images[7], fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width, lstPrintSettingsIcons.ImageSize.Height);
            e.Graphics.DrawRectangle(pPenGrey, fXPos, fYPos, lstPrintSettingsIcons.ImageSize.Width,lstPrintSettingsIcons.ImageSize.Height);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60);
            // The sub-icons are vertically centred on the section icon, with no 10-unit shift like
            // the sound row, and the text is centred on the same middle line.
            fYPos = (float)(922 + (float)lstPrintSettingsIcons.ImageSize.Height/2 - (float)lstPrintSettingsSubIcons.ImageSize.Height/2);
            e.Graphics.DrawImage(lstPrintSettingsSubIcons.Images[3], fXPos, fYPos, lstPrintSettingsSubIcons.ImageSize.Width, lstPrintSettingsSubIcons.ImageSize.Height);
            e.Graphics.DrawImage(lstPrintSettingsSubIcons.Images[4], fXPos + 250, fYPos, lstPrintSettingsSubIcons.ImageSize.Width, lstPrintSettingsSubIcons.ImageSize.Height);
            pFormatRight = new StringFormat();
            pFormatRight.Alignment = StringAlignment.Near;
            pFormatRight.LineAlignment = StringAlignment.Center;
            pFormatFont = new Font("Arial",10,FontStyle.Regular);
            fXPos = (float)(50 + lstPrintSettingsIcons.ImageSize.Width + 60 + lstPrintSettingsSubIcons.ImageSize.Width + 20);
            fYPos = (float)(922+(float)lstPrintSettingsIcons.ImageSize.Height/2);
            // SettingsPW and ServicePW are printed exactly as stored in clsOven.
            e.Graphics.DrawString(clsOven.SettingsPW,pFormatFont,Brushes.Black,fXPos,fYPos,pFormatRight);
            e.Graphics.DrawString(clsOven.ServicePW,pFormatFont,Brushes.Black,(float)(fXPos+250),fYPos,pFormatRight);
            // make sure nothing is printed after this line, the underline is the settings printing
            fXPos = (float)50;
            // This closing divider marks the end of the settings content on the page; nothing else
            // is drawn below it.
            fYPos = (float)(922+(float)lstPrintSettingsIcons.ImageSize.Height+10);
            e.Graphics.DrawLine(pPenGrey, fXPos, fYPos,fXPos+710,fYPos);
             
            // The shared page counter is advanced and HasMorePages is set to true. This makes
            // PrintDocument raise PrintPage again, so this settings page never ends a print job by
            // itself.
            Module1.nPrintPageIndex += 1;
            e.HasMorePages = true;
        }
    }
}
