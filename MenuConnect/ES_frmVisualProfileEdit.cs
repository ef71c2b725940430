/*
 * Edits one blend profile in a modal dialog: a grid of up to 21 steps (position, period, speed)
 * beside a graph of draggable markers that plot position against elapsed time. The grid's cell
 * texts hold the working values. The overlay number box, marker drags, the speed menu and step
 * insert or delete all write cell text and then call vUpdateGraph, which places the markers from
 * the cells and repaints the lines. Limits are read back from marker pixels: 1 px per tenth of a
 * second, 90 s at 900 px, and a minimum period tied to vertical travel. Save converts the cells
 * into stProfile in tenths of a centimetre and of a second, and templates go through Module1's
 * read and write helpers. Captions come from an OleDb language database that is opened before, and
 * closed after, each batch of lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using System.Drawing.Drawing2D;


namespace MenuConnect
{
    public partial class ES_frmVisualProfileEdit : Form
    {
        
        /// <summary>
        /// One 10×10 marker per table row, 21 in all, created once and hidden past the step count.
        /// Their Locations inside the graph panel are the graph's state. vUpdateGraph recomputes
        /// them from the table, and other methods read them back to derive limits.
        /// </summary>
        FlickerFreeUserControl[] arobjPoints;
        /// <summary>
        /// Step count that vUpdateStepsCount last applied. Rows from it up to a larger new count
        /// are refilled with defaults, so it must be set before the count changes whenever those
        /// rows already hold real values.
        /// </summary>
        int nOldStepsCount;
        float fMaxPeriod;
        float fOldPositionValue;
        /// <summary>
        /// Profile being edited. initialization may fill in defaults, and bSaveProfile writes the
        /// table back into it in tenths of a centimetre and tenths of a second.
        /// </summary>
        ES_EXTENDED_BLEND_PROFILE stProfile;
        ES_CUPS stCup;
        ES_CONFIGURATION stConfig;
        /// <summary>
        /// Gate for writes from the overlay editor to the grid. It is cleared while the editor's
        /// range and value are set or reverted from code, because those changes also raise
        /// ValueChanged and would otherwise copy a clamped or stale number into the cell.
        /// </summary>
        bool bEnableTableValueChange;
        /// <summary>
        /// Row whose speed the speed menu changes. It is set by right-clicks on a marker or on the
        /// graph, and read when a menu item is clicked and when the menu closes.
        /// </summary>
        int nSelectedStep;
        /// <summary>
        /// Position of the loaded or last saved template in the templates list, or -1 for none.
        /// When it is set, vSaveProfileTemplate overwrites that entry without asking for a name.
        /// </summary>
        int nTemplateIndex;
        /// <summary>
        /// Speed of the row before the current edit, restored when a new speed would push the
        /// number of speed changes above 10.
        /// </summary>
        int nOldBladeSpeed;
        /// <summary>
        /// Name shown for the current template and reused by a plain Save.
        /// </summary>
        string szTemplateName;

        /// <summary>
        /// Names both the translation table in the language database and the language passed to the
        /// message lookups.
        /// </summary>
        string szLanguage;
        /// <summary>
        /// Folder of the executable with a trailing backslash, filled by vInitializeDB and passed
        /// to the message lookups.
        /// </summary>
        string szApplicationPath;
        /// <summary>
        /// Opened by vInitializeDB and closed again after each batch of lookups, so every caller of
        /// szGetText must open it first.
        /// </summary>
        private OleDbConnection LanguageDBConnection;
        private OleDbCommand OLEDBCommand;
        private OleDbDataReader OLEDBReader;


        /// <summary>
        /// InitializeComponent must run first, because initialization adds markers to the panel and
        /// rewrites labels and the table. The fields are set before initialization since it reads
        /// the profile, the cup and the units.
        /// </summary>
        public ES_frmVisualProfileEdit(ES_EXTENDED_BLEND_PROFILE profile, ES_CUPS cup, ES_CONFIGURATION config,string szViewLanguage)
        {
            InitializeComponent();
            this.stProfile = profile;
            this.stCup = cup;
            this.stConfig = config;
            this.szLanguage = szViewLanguage;
            this.initialization();
        }

        private void initialization()
        {
            int nCount;
            decimal dMax;
            // Same limit as the 21 markers and 21 table rows; it overrides the larger maximum the
            // steps box is created with.
            int nMaxNumberOfSteps = 21;

            // -1 means no template is loaded yet, so the first Save asks for a name.
            nTemplateIndex = -1;
            // Markers are children of the graph panel, so their Locations share its coordinates
            // with the lines drawn in vDrawProfile. Each marker paints itself as a filled circle
            // in its ForeColor and handles its own drag.
            this.arobjPoints = new FlickerFreeUserControl[21];
            for (nCount = 0; nCount < this.arobjPoints.Length; nCount++)
            {
                this.arobjPoints[nCount] = new FlickerFreeUserControl();
                pnlEditProfile.Controls.Add(this.arobjPoints[nCount]);
                this.arobjPoints[nCount].Name = "Point_" + nCount;
                this.arobjPoints[nCount].BackColor = System.Drawing.Color.Transparent;
                this.arobjPoints[nCount].ForeColor = System.Drawing.Color.Maroon;
                this.arobjPoints[nCount].BorderStyle = BorderStyle.None;
                this.arobjPoints[nCount].Location = new Point(0, 0);
                this.arobjPoints[nCount].Size = new System.Drawing.Size(10, 10);
                this.arobjPoints[nCount].Cursor = Cursors.Hand;
                this.arobjPoints[nCount].Visible = true;
                this.arobjPoints[nCount].MouseMove += new MouseEventHandler(this.pointEdit_MouseMove);
                this.arobjPoints[nCount].MouseDown += new MouseEventHandler(this.pointEdit_MouseDown);
                this.arobjPoints[nCount].MouseUp += new MouseEventHandler(this.pointEdit_MouseUp);
                this.arobjPoints[nCount].BringToFront();
                this.arobjPoints[nCount].Paint += new PaintEventHandler(this.pointEdit_OnPaint);
            }

            // The axis labels stay 40 px apart, which is what nConvertInchToPixels gives for 1.0
            // in (10 tenths → 40 px). In metric mode only their texts change, to the centimetre
            // value of each inch mark, so the grid itself is not rescaled.
            if (false == this.stConfig.UnitsIsEnglish)
            {
                //metni nga inshi-t ne cm-
                this.lblBlenderPosition1_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(1));
                this.lblCupPosition1_0.Text = this.lblBlenderPosition1_0.Text;
                this.lblBlenderPosition2_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(2));
                this.lblCupPosition2_0.Text = this.lblBlenderPosition2_0.Text;
                this.lblBlenderPosition3_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(3));
                this.lblCupPosition3_0.Text = this.lblBlenderPosition3_0.Text;
                this.lblBlenderPosition4_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(4));
                this.lblCupPosition4_0.Text = this.lblBlenderPosition4_0.Text;
                this.lblBlenderPosition5_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(5));
                this.lblCupPosition5_0.Text = this.lblBlenderPosition5_0.Text;
                this.lblBlenderPosition6_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(6));
                this.lblCupPosition6_0.Text = this.lblBlenderPosition6_0.Text;
                this.lblBlenderPosition7_0.Text = Convert.ToString(Module1.dLibUtilInchToCentiMeter(7));
                this.lblCupPosition7_0.Text = this.lblBlenderPosition7_0.Text;
            }

            this.txtProfileName.MaxLength = 20;

            dMax = nMaxNumberOfSteps;
            this.nudStepsCount.Maximum = dMax;
            // A count of 0 marks a new profile. The seven default steps are written into existing
            // entries of steps, so the array must already hold at least seven non-null steps.
            // Positions are converted from inches to centimetres and stored in tenths; periods are
            // stored in tenths of a second.
            if (0 == this.stProfile.stepsCount) //new profile
            {
                this.stProfile.stepsCount = 7; //default number of steps for new profiles
                this.stProfile.steps[0].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(1.5) * 10));
                this.stProfile.steps[0].period = 7; //0.7  sec
                this.stProfile.steps[0].dwell = 0;  //not used anymore
                this.stProfile.steps[0].speed = 100;

                this.stProfile.steps[1].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(6.1) * 10));
                this.stProfile.steps[1].period = 30;//3 sec;
                this.stProfile.steps[1].dwell = 0;
                this.stProfile.steps[1].speed = 100;

                this.stProfile.steps[2].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(6.1) * 10));
                this.stProfile.steps[2].period = 30;// 3 sec
                this.stProfile.steps[2].dwell = 0;
                this.stProfile.steps[2].speed = 100;

                this.stProfile.steps[3].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(4.5) * 10));
                this.stProfile.steps[3].period = 20;// 2 sec
                this.stProfile.steps[3].dwell = 0;
                this.stProfile.steps[3].speed = 100;

                this.stProfile.steps[4].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(4.5) * 10));
                this.stProfile.steps[4].period = 30;// 3 sec
                this.stProfile.steps[4].dwell = 0;
                this.stProfile.steps[4].speed = 100;

                this.stProfile.steps[5].position = (ushort)((int)(Module1.dLibUtilInchToCentiMeter(1.5) * 10));
                this.stProfile.steps[5].period = 20;// 2 sec
                this.stProfile.steps[5].dwell = 0;
                // The last two steps get speed 0, the same rule vUpdateStepsCount enforces and the
                // table keeps locked.
                this.stProfile.steps[5].speed = 0;

                this.stProfile.steps[6].position = 0;
                this.stProfile.steps[6].period = 7;// 0.7 sec
                this.stProfile.steps[6].dwell = 0;
                this.stProfile.steps[6].speed = 0;
            }

            this.vLoadProfile();

            // Attached only after vLoadProfile, so setting the count during the first load does
            // not start a second update; vLoadProfile calls vUpdateStepsCount itself.
            this.nudStepsCount.ValueChanged += new EventHandler(this.nudStepsCount_ValueChanged);

            // The connection opened here is closed again at the end of vSetLanguage.
            vInitializeDB();
            vSetLanguage();
        }


        /// <summary>
        /// Places the hidden nudEditValue box over the selected grid cell and sets its range from
        /// the column; from then on each change of the box goes back to the cell through
        /// vReadInputStepValue. Only dgvProfileSteps_SelectionChanged calls this, and only for
        /// cells it allows.
        /// </summary>
        private void vEditProfileStepValue()
        {

            int nMinValue        = 0;
            int nUpDnIncrement   = 1;
            int nMaxSpeed        = 100;

            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);
            // Converts the selected row index to its visible slot. VerticalScrollingOffset divided
            // by the row height is the number of rows scrolled past: with 20 px rows and an offset
            // of 40, row 5 shows in slot 3.
            int nCount = dgvProfileSteps.SelectedCells[0].RowIndex - dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height;
            Point stLocation;
            int nNewX, nNewY;
            // Setting Minimum, Maximum and Value below raises ValueChanged; with this flag
            // cleared, those events do not write into the cell.
            this.bEnableTableValueChange = false;

            //bli lokacionin x,y te nudEditValue teksa eshte brenda tabeles
            nNewY = dgvProfileSteps.Location.Y + dgvProfileSteps.ColumnHeadersHeight + dgvProfileSteps.Rows[0].Height * nCount + 1;
            // Assumes the Position, Period and Speed columns are equally wide (64 px each). For
            // the Speed column the box goes to 12 + 32 + 1 + 64 × 2 = 173.
            nNewX = dgvProfileSteps.Location.X + dgvProfileSteps.Columns[0].Width + 1 + dgvProfileSteps.Columns[1].Width * (dgvProfileSteps.SelectedCells[0].ColumnIndex-1);
            stLocation = new Point(nNewX, nNewY);
            nudEditValue.Location = stLocation;
            

            // From here nCount is the absolute row index again, used to pick the step's marker.
            nCount = dgvProfileSteps.SelectedCells[0].RowIndex;
            

            // Keeps the step's marker inside the 510 px viewport. |pnlEditProfile.X| is the scroll
            // offset, and the bar only jumps to either end rather than to the marker itself.
            if (Math.Abs(pnlEditProfile.Location.X) + pnlScrollEditProfile.Size.Width < arobjPoints[nCount].Location.X + 10 )
            {
                scrollBarEditGraph.Value = scrollBarEditGraph.Maximum;
            }
            else if (Math.Abs(pnlEditProfile.Location.X) > arobjPoints[nCount].Location.X)
            {
                scrollBarEditGraph.Value = scrollBarEditGraph.Minimum;
            }



            switch (dgvProfileSteps.SelectedCells[0].ColumnIndex)
            {
                case 1: //position
                    // The position range matches the drag limit in vMoveStepPoint: 6.1 in or 15.5
                    // cm, about 244 px either way.
                    nudEditValue.DecimalPlaces = 1; //Inch  
                    nudEditValue.Increment = new Decimal(0.1);
                    nudEditValue.Minimum = nMinValue;
                    if (this.stConfig.UnitsIsEnglish)
                    {
                        nudEditValue.Maximum = new Decimal(6.1);
                    }
                    else
                    {
                        nudEditValue.Maximum = new Decimal(15.5);
                    }

                    // NumericUpDown.Value throws when set outside Minimum..Maximum, so the cell
                    // value is clamped first.
                    if (Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo) > nudEditValue.Maximum)
                    {
                        nudEditValue.Value = nudEditValue.Maximum;
                    }
                    else
                    {
                        if (Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo) < nudEditValue.Minimum)
                        {
                            nudEditValue.Value = nudEditValue.Minimum;
                        }
                        else
                        {
                            nudEditValue.Value = Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo);
                        }
                        
                    }

                    break;
                case 2: //period

                        nudEditValue.DecimalPlaces = 1;
                        nudEditValue.Increment = new Decimal(0.1);

                        // The minimum period is the time the carriage needs for the vertical move
                        // from the previous step, or from the top for the first step: the pixel
                        // distance / 10, rounded and read as tenths of a second. Previous marker Y
                        // 40 and this one at 244 give 204 / 10 + 0.5 = 20.9, truncated to 20, so
                        // 2.0 s.
                        float fValue;
                        if (nCount > 0)
                        {
                            fValue = Math.Abs(arobjPoints[nCount].Location.Y - arobjPoints[nCount - 1].Location.Y);
                        }
                        else
                        {
                            fValue = arobjPoints[nCount].Location.Y;
                        }
                        fValue /= ((float)10);
                        fValue += 0.5f;
                        fValue = nConvertPixelsToTime((int)fValue);
                        fValue /= ((float)10);

                        nudEditValue.Minimum = (decimal)fValue;

                        // The maximum is the current period plus the room the last marker still
                        // has before 900 px (90 s), since lengthening this step shifts every later
                        // marker right by the same amount. A last marker at X 700 and a 3.0 s
                        // period give 20.0 + 3.0 = 23.0 s.
                        fValue = 0;
                        if (900 > arobjPoints[(int)this.nudStepsCount.Value-1].Location.X)
                        {
                            fValue = nConvertPixelsToTime(900 - arobjPoints[(int)this.nudStepsCount.Value - 1].Location.X);
                            fValue /= ((float)10);
                        }
                        fValue += Convert.ToSingle(dgvProfileSteps.SelectedCells[0].Value, myCInfo);

                        nudEditValue.Maximum = (decimal)fValue;
                        nudEditValue.DecimalPlaces = 1;

                        if (Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo) > nudEditValue.Maximum)
                        {
                            nudEditValue.Value = nudEditValue.Maximum;
                        }
                        else
                        {
                            if (Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo) < nudEditValue.Minimum)
                            {
                                nudEditValue.Value = nudEditValue.Minimum;
                            }
                            else
                            {
                                nudEditValue.Value = Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo);
                            }
                        }

                    break;
                case 3: //speed
                    
                        nudEditValue.DecimalPlaces = 0;
                        nudEditValue.Increment = nUpDnIncrement;
                        nudEditValue.Minimum = nMinValue;
                        nudEditValue.Maximum = nMaxSpeed;

                        // Speed cells only hold whole numbers from 0 to 100, set by the menu items
                        // or by this box, so no clamping is done here.
                        decimal dCurrentSpeedValue = Convert.ToDecimal(dgvProfileSteps.SelectedCells[0].Value, myCInfo);
                        nudEditValue.Value = dCurrentSpeedValue;

                        // Kept so vReadInputStepValue can restore it when the new speed breaks the
                        // limit on speed changes.
                        nOldBladeSpeed = Convert.ToInt32(dgvProfileSteps.SelectedCells[0].Value);
                    
                    break;
                default:
                    // The selection handler never passes columns 0 or 4; for them the box stays
                    // hidden.
                    return;
            }

            nudEditValue.Visible = true;
            // Focus matters here: leaving the box later raises Leave, which commits the value and
            // hides the box again.
            nudEditValue.Focus();

            // From here every change of the box value is written into the cell and redrawn at
            // once.
            this.bEnableTableValueChange = true;
        }


       
        /// <summary>
        /// Lays out the visible markers from the table. Each X is the previous marker's X plus the
        /// step's period in tenths of a second, at 1 px each; each Y is the position in pixels
        /// measured down from the top. Markers past the step count keep their old places.
        /// </summary>
        private void vUpdateGraph()
        {
            int nCount;
            float fPosition;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);
            Point stPrevCoord = new Point();

            for (nCount = 0; nCount < this.nudStepsCount.Value; nCount++)
            {
                if (0 == nCount)
                {
                    stPrevCoord = new Point(0, 0);
                }
                else
                {
                    stPrevCoord = arobjPoints[nCount - 1].Location;
                }

                // Periods 0.7 and 3.0 put the first two markers at X 7 and X 37.
                fPosition = (float)(Convert.ToSingle(dgvProfileSteps.Rows[nCount].Cells[2].Value, myCInfo)*10);
                arobjPoints[nCount].Location = new Point(stPrevCoord.X + nConvertTimeToPixels((int)fPosition), stPrevCoord.Y);

                // 6.1 in → 61 tenths → (61 × 300 + 37) / 75 = 244 px; 15.5 cm → 155 → (155 × 300 +
                // 95) / 191 = 243 px.
                fPosition = (float)(Convert.ToSingle(dgvProfileSteps.Rows[nCount].Cells[1].Value, myCInfo) * 10);
                if (this.stConfig.UnitsIsEnglish)
                {
                    arobjPoints[nCount].Location = new Point(arobjPoints[nCount].Location.X, nConvertInchToPixels((int)fPosition));
                }
                else
                {
                    arobjPoints[nCount].Location = new Point(arobjPoints[nCount].Location.X, nConvertCmToPixels((int)fPosition));
                }
                
            }
            // Refresh repaints the connecting lines at once, since they are drawn from the marker
            // Locations set above.
            pnlEditProfile.Refresh();
            vUpdateAccumulatedTime();

            return;
        }
        /// <summary>
        /// Copies the table into stProfile and returns true. It returns false after a message when
        /// the name is empty, which keeps the dialog open.
        /// </summary>
        private bool bSaveProfile()
        {
            int nCount;
            double dTempPos;

            string szMessage;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);
            szMessage = null;

            if (txtProfileName.Text.Length <= 0)
            {
                // The text from Module1 may be null, in which case the English fallback is shown.
                szMessage = Module1.szEsGetMessageText("MSG_NAME_EMPTY", this.szLanguage, this.szApplicationPath);
                if (szMessage == null)
                {
                    szMessage = "Name is empty";
                }
                MessageBox.Show(szMessage);
                return false;
            }
            
            stProfile.name = txtProfileName.Text;

            // Only the first stepsCount entries are rewritten; later entries of steps keep
            // whatever they held.
            this.stProfile.stepsCount = (byte)this.nudStepsCount.Value;

            for (nCount = 0; nCount < this.stProfile.stepsCount; nCount++)
            {

                if (null == this.stProfile.steps[nCount])
                {
                    this.stProfile.steps[nCount] = new ES_EXTENDED_BLEND_STEP();
                   
                }


                // Cells are parsed with en-US culture because every writer formats them with a dot
                // as the decimal separator.
                dTempPos = Convert.ToDouble(this.dgvProfileSteps.Rows[nCount].Cells[1].Value, myCInfo);
                if (this.stConfig.UnitsIsEnglish)
                {
                    dTempPos = Module1.dLibUtilInchToCentiMeter(dTempPos);
                }
                // Stored in tenths of a centimetre. The cast truncates, so if 6.1 in converts to
                // 15.494 cm, 154.94 is stored as 154; the mask keeps the low 16 bits.
                this.stProfile.steps[nCount].position = (ushort)((uint)(dTempPos * 10) & 0xffff);

                dTempPos = Convert.ToDouble(this.dgvProfileSteps.Rows[nCount].Cells[2].Value, myCInfo);
                // Period in tenths of a second, so "3.0" is stored as 30.
                this.stProfile.steps[nCount].period = (ushort)((uint)(dTempPos * 10) & 0xffff);
                this.stProfile.steps[nCount].dwell = 0;
                // Convert.ToByte holds the 0–100 speeds the table allows.
                this.stProfile.steps[nCount].speed = Convert.ToByte(this.dgvProfileSteps.Rows[nCount].Cells[3].Value);
                
            }
            
            return true;
        }


        /// <summary>
        /// Paints the graph background under the markers: two shaded bands, a dotted 10 px grid,
        /// three border lines and the profile line coloured by speed.
        /// </summary>
        private void vDrawProfile(System.Drawing.Graphics g)
        {

            Pen penFill;

            // The first band starts at y 5 and shrinks as stCup.Height grows. With a Height of 91,
            // 191 − 91 = 100 gives (100 × 300 + 95) / 191 = 157 px.
            penFill = new Pen(Color.Gray, 1);

            //Fill ground and fog sections with color
            g.FillRectangle(System.Drawing.Brushes.LightGray, 0, 5, pnlEditProfile.Width, nConvertCmToPixels(191 - this.stCup.Height));
            // The bottom band is 14 tenths of an inch, (14 × 300 + 37) / 75 = 56 px, drawn from y
            // 249 to 305 at the foot of the 300 px range.
            g.FillRectangle(System.Drawing.Brushes.LightGray, 0, (300 - nConvertInchToPixels(14)) + 5, pnlEditProfile.Width, nConvertInchToPixels(14));

            penFill.DashStyle = DashStyle.Dot;
            // Grid lines start at 5 px, the centre offset of a marker placed at X or Y 0, and
            // repeat every 10 px, which is 1 s horizontally.
            int Px = 5;
            g.DrawLine(penFill, Px, 0, Px , pnlEditProfile.Height);
            while (Px < pnlEditProfile.Width)
            {
                Px += 10;
                g.DrawLine(penFill, Px, 0, Px, pnlEditProfile.Height);
            }

            Px = 5;
            g.DrawLine(penFill, 0, Px, pnlEditProfile.Width, Px);
            while (Px < pnlEditProfile.Height)
            {
                Px += 10;
                g.DrawLine(penFill, 0, Px, pnlEditProfile.Width, Px);
            }



            // The 5 px wide borders are drawn 2 px in from the edges so they stay inside the
            // panel.
            penFill.DashStyle = DashStyle.Solid;
            penFill.Color = Color.Black;
            penFill.Width = 5;
            g.DrawLine(penFill, 2, 0, 2, pnlEditProfile.Height);
            g.DrawLine(penFill, 0, pnlEditProfile.Height - 2, pnlEditProfile.Width, pnlEditProfile.Height - 2);
            g.DrawLine(penFill, pnlEditProfile.Width - 2, 0, pnlEditProfile.Width - 2, pnlEditProfile.Height);

            // Color.FromArgb(alpha, red, green, blue) receives nColorRed as its green value, so
            // the first segment, from the start point (5, 5), is always pure blue.
            int nColorRed = 0;
            int nColorBlue = 255;
            penFill.Color = Color.FromArgb(255, 0, nColorRed, nColorBlue);
            penFill.Width = 2;
            g.DrawLine(penFill, 5, 5, arobjPoints[0].Location.X + arobjPoints[0].Width / 2, arobjPoints[0].Location.Y + arobjPoints[0].Height / 2);
            // The segment from marker i to i + 1 takes row i's speed. Speed 0 is blue, 100 is pure
            // green (0, 255, 0), and 50 gives green 127 and blue 128.
            for (int nCount = 0; nCount < this.nudStepsCount.Value - 1; nCount++)
            {
                int nSpeed = Convert.ToInt32(this.dgvProfileSteps.Rows[nCount].Cells[3].Value);
                nColorRed = (nSpeed * 255) / 100;
                nColorBlue = 255 - (nSpeed * 255) / 100;
                penFill.Color = Color.FromArgb(255, 0, nColorRed, nColorBlue);
                g.DrawLine(penFill, arobjPoints[nCount].Location.X + arobjPoints[nCount].Width / 2, arobjPoints[nCount].Location.Y + arobjPoints[nCount].Height / 2, arobjPoints[nCount + 1].Location.X + arobjPoints[nCount + 1].Width / 2, arobjPoints[nCount + 1].Location.Y + arobjPoints[nCount + 1].Height / 2);
            }

        }

        /// <summary>
        /// Pixels to tenths of a centimetre, 300 px for 191 tenths, rounded to nearest by adding
        /// half the divisor: 244 px → (244 × 191 + 150) / 300 = 155.
        /// </summary>
        private int nConvertPixelsToCm(int nPixels)
        {
            int nCm;
            //pixels to cm
            nCm= (nPixels * 191 + 150) / 300;

            return nCm;
        }
        /// <summary>
        /// Tenths of a centimetre to pixels, rounded the same way: 155 → 243 px.
        /// </summary>
        private int nConvertCmToPixels(int nCm)
        {
            int nPixels;
            //cm to pixels
            nPixels = (nCm * 300 + (191 / 2)) / 191;
            return nPixels;
        }

        /// <summary>
        /// Pixels to tenths of an inch, 300 px for 75 tenths: 244 px → (18300 + 150) / 300 = 61.
        /// </summary>
        private int nConvertPixelsToInch(int nPixels)
        {
            int nInch;
            //pixels to inch
            nInch = (nPixels * 75 + 150) / 300;

            return nInch;
        }
        
        /// <summary>
        /// Tenths of an inch to pixels, about 4 px per tenth: 10 → (3000 + 37) / 75 = 40 px.
        /// </summary>
        private int nConvertInchToPixels(int nInch)
        {
            int nPixels;
            //inch to pixels
            nPixels = (nInch * 300 + (75 / 2)) / 75;
            return nPixels;
        }

        /// <summary>
        /// For zero or positive input this returns its argument, because 1 px is one tenth of a
        /// second and the +450 is lost in the integer division. Negative input rounds toward zero:
        /// −3 gives −2.
        /// </summary>
        private int nConvertPixelsToTime(int nPixels)
        {
            int nTime;
            //pixels to time
            nTime = (nPixels *900 + 450) / 900;

            return nTime;
        }
        /// <summary>
        /// The same identity for non-negative values: tenths of a second to pixels.
        /// </summary>
        private int nConvertTimeToPixels(int nTime)
        {
            int nPixels;
            //time to pixels
            nPixels = (nTime * 900 + 900/2) / 900;
            return nPixels;
        }

        
        /// <summary>
        /// With no template loaded it asks for a name and does nothing if the dialog is cancelled.
        /// Otherwise it overwrites the loaded template under its current name without asking.
        /// </summary>
        private void vSaveProfileTemplate()
        {
            string sz = null;



            ES_frmSaveProfileTemplate SavePrTemplate = null;
            SavePrTemplate = new ES_frmSaveProfileTemplate(this.szLanguage);
            if (-1 == nTemplateIndex)
            {
                if (SavePrTemplate.ShowDialog() == DialogResult.OK)
                {
                    sz = SavePrTemplate.txtTemplateName.Text;
                }
                else
                {
                    return;
                }
            }
            else
            {
                sz = szTemplateName;
            }
           
            vWriteTemplateData(sz);

            return;
        }

        /// <summary>
        /// Always asks for a name. Clearing nTemplateIndex makes vWriteTemplateData match by the
        /// new name or append, instead of overwriting the template loaded now.
        /// </summary>
        private void vSaveProfileTemplateAs()
        {
            ES_frmSaveProfileTemplate SavePrTemplate = null;
            SavePrTemplate = new ES_frmSaveProfileTemplate(this.szLanguage);

            string sz = null;
            if (SavePrTemplate.ShowDialog() == DialogResult.OK)
            {
                sz = SavePrTemplate.txtTemplateName.Text;
                this.nTemplateIndex = -1;
            }
            else
            {
                return;
            }
           
            vWriteTemplateData(sz);


            return;
        }



        /// <summary>
        /// Inserts a 0.5 s step at index and shifts later rows down, as long as the count stays
        /// within 21 steps.
        /// </summary>
        private void vInsertNewStep(int index)
        {
            int nMaxNumberOfSteps = 21;

            if (this.nudStepsCount.Value >= nMaxNumberOfSteps)
            {
                return;
            }
            
            int nIncrement = 1;

            int nCount;
            // Raising the count first runs vUpdateStepsCount through ValueChanged, which opens the
            // new last row with defaults; the loop below then overwrites that row.
            this.nudStepsCount.Value = this.nudStepsCount.Value + nIncrement;
            // Copies from the end downward so no row is overwritten before it has been moved. With
            // 7 steps and index 2 the count becomes 8 and rows move 7←6 … 3←2.
            for (nCount = (int)this.nudStepsCount.Value - 1; nCount > index; nCount--)
            {
                dgvProfileSteps.Rows[nCount].Cells[1].Value = dgvProfileSteps.Rows[nCount - 1].Cells[1].Value;
                dgvProfileSteps.Rows[nCount].Cells[2].Value = dgvProfileSteps.Rows[nCount - 1].Cells[2].Value;
                dgvProfileSteps.Rows[nCount].Cells[3].Value = dgvProfileSteps.Rows[nCount - 1].Cells[3].Value;
            }
            dgvProfileSteps.Rows[index].Cells[2].Value = "0.5";
            // The new step keeps the previous row's height and speed, so the line stays flat for
            // 0.5 s; at the start it sits at 0 with speed 100.
            if (index > 0)
            {
                dgvProfileSteps.Rows[index].Cells[1].Value = dgvProfileSteps.Rows[index - 1].Cells[1].Value;
                dgvProfileSteps.Rows[index].Cells[3].Value = dgvProfileSteps.Rows[index - 1].Cells[3].Value;
            }
            else //index = 0
            {
                dgvProfileSteps.Rows[index].Cells[1].Value = "0";
                dgvProfileSteps.Rows[index].Cells[3].Value = "100";
            }
            // The old last two rows may have moved up, so the last two speeds are reset to 0 for
            // the new count.
            dgvProfileSteps.Rows[(int)this.nudStepsCount.Value - 1].Cells[3].Value = "0";
            dgvProfileSteps.Rows[(int)this.nudStepsCount.Value - 2].Cells[3].Value = "0";

            vUpdateAccumulatedTime();
            vUpdateGraph();
        }

        /// <summary>
        /// Removes the step at index by moving later rows up, but never goes below the box's
        /// minimum of 4 steps.
        /// </summary>
        private void vDeleteStep(int index)
        {
            int nDecrement = 1;
            int nCount;

            if (this.nudStepsCount.Value <= this.nudStepsCount.Minimum)
            {
                return;
            }

            for (nCount = index; nCount < (int)this.nudStepsCount.Value - 1; nCount++)
            {
                string columnWidth = dgvProfileSteps.Rows[nCount + 1].Cells[1].Value.ToString();
                columnWidth = dgvProfileSteps.Rows[nCount + 1].Cells[2].Value.ToString();
                columnWidth = dgvProfileSteps.Rows[nCount + 1].Cells[3].Value.ToString();
                dgvProfileSteps.Rows[nCount ].Cells[1].Value = dgvProfileSteps.Rows[nCount + 1].Cells[1].Value;
                dgvProfileSteps.Rows[nCount].Cells[2].Value = dgvProfileSteps.Rows[nCount + 1].Cells[2].Value;
                dgvProfileSteps.Rows[nCount ].Cells[3].Value = dgvProfileSteps.Rows[nCount + 1].Cells[3].Value;
            }

            // Lowering the count runs vUpdateStepsCount, which greys the old last row. Its values
            // stay, and they are refilled with defaults if the count grows again.
            this.nudStepsCount.Value = this.nudStepsCount.Value - nDecrement;
            dgvProfileSteps.Rows[(int)this.nudStepsCount.Value - 1].Cells[3].Value = "0";
            dgvProfileSteps.Rows[(int)this.nudStepsCount.Value - 2].Cells[3].Value = "0";
            

            vUpdateAccumulatedTime();
            vUpdateGraph();

        }
       

        /// <summary>
        /// Counts neighbouring active steps whose speeds differ: speeds 100, 100, 50, 0, 0 give 2.
        /// Callers refuse any edit that makes this more than 10.
        /// </summary>
        private int nGetBladeSpeedChangesCount()
        {
            int nDecrement = 1;
            int nCount;
            int nSpeedDiffCount = 0;

            for (nCount = 0; nCount < this.nudStepsCount.Value- nDecrement; nCount++)
            {
                if (Convert.ToInt32(dgvProfileSteps.Rows[nCount].Cells[3].Value) != Convert.ToInt32(dgvProfileSteps.Rows[nCount + 1].Cells[3].Value))
                {
                    nSpeedDiffCount += 1;
                }

            }

            return nSpeedDiffCount;
        }


        /// <summary>
        /// Looks up the text for szTextId in the table named by szLanguage. Any failure, such as a
        /// closed connection, a missing table or no matching row, returns szTextId itself, so a
        /// control can end up showing its own Name.
        /// </summary>
        private string szGetText(string szLanguage, string szTextId)
        {
            string szText = null;

            try
            {
                // Doubling "]" keeps the language name inside the bracket-quoted table name; the
                // id is passed as a parameter.
                this.OLEDBCommand = new System.Data.OleDb.OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId" + "= ?)", this.LanguageDBConnection);
                this.OLEDBCommand.Parameters.AddWithValue("@ObjectId", "23:" + szTextId);
                this.OLEDBReader = this.OLEDBCommand.ExecuteReader();
                // If no row matches, Read returns false and GetString throws, which lands in the
                // catch.
                this.OLEDBReader.Read();
                szText = this.OLEDBReader.GetString(0);
            }

            catch (Exception)
            {
                szText = szTextId;
            }
            return szText;
        }



        /// <summary>
        /// Each control's Name is its text id. The connection must be open on entry and is closed
        /// at the end, so later lookups must reopen it.
        /// </summary>
        private void vSetLanguage()
        {
            this.Text = szGetText(szLanguage, this.Name);

            this.lblName.Text = szGetText(szLanguage, this.lblName.Name);
            this.lblCupName.Text = szGetText(szLanguage, this.lblCupName.Name);
            this.lblStepsCount.Text = szGetText(szLanguage, this.lblStepsCount.Name);
            this.columnPosition.HeaderText = szGetText(szLanguage, this.columnPosition.Name);
            this.columnPeriod.HeaderText = szGetText(szLanguage, this.columnPeriod.Name);
            this.columnSpeed.HeaderText = szGetText(szLanguage, this.columnSpeed.Name);
            this.columnAccumulated.HeaderText = szGetText(szLanguage, this.columnAccumulated.Name);

            this.groupBox1.Text = szGetText(szLanguage, this.groupBox1.Name);
            this.lblTemplateName.Text = szGetText(szLanguage, this.lblTemplateName.Name);
            this.btnLoadTemplate.Text = szGetText(szLanguage, this.btnLoadTemplate.Name);
            this.btnSaveTemplate.Text = szGetText(szLanguage, this.btnSaveTemplate.Name);
            this.btnSaveTemplateAs.Text = szGetText(szLanguage, this.btnSaveTemplateAs.Name);
            this.btnDelete.Text = szGetText(szLanguage, this.btnDelete.Name);

            this.lblCarriageVerticalMotion.Text = szGetText(szLanguage, this.lblCarriageVerticalMotion.Name);
            this.lblEditProfileTop.Text = szGetText(szLanguage, this.lblEditProfileTop.Name);
            this.lblEditProfileBottom.Text = szGetText(szLanguage, this.lblEditProfileBottom.Name);
            this.lblExecutionTimeScale.Text = szGetText(szLanguage, this.lblExecutionTimeScale.Name);

            this.btnCancel.Text = szGetText(szLanguage, this.btnCancel.Name);
            this.btnAccept.Text = szGetText(szLanguage, this.btnAccept.Name);


            if (this.OLEDBReader != null)
            {
                if (!OLEDBReader.IsClosed)
                {
                    OLEDBReader.Close();
                }
            }
            LanguageDBConnection.Close();
        }


        /// <summary>
        /// Opens the language database next to the executable. A failure is only shown in a message
        /// box, and the lookups then fall back to the ids.
        /// </summary>
        private void vInitializeDB()
        {

            Exception ex = null;
            LanguageDBConnection = new OleDbConnection();
            szApplicationPath = System.Windows.Forms.Application.ExecutablePath;
            // Keeps everything up to and including the last backslash, which is the executable's
            // folder.
            szApplicationPath = szApplicationPath.Remove(szApplicationPath.LastIndexOf('\\') + 1);
            LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
            
            try
            {
                LanguageDBConnection.Open();
            }
            catch (Exception ee)
            {
                ex = ee;
                MessageBox.Show(ex.Message);
            }
        }

        
        /// <summary>
        /// A left press marks the marker and its row for a drag; a right press opens the speed menu
        /// for the segment the marker belongs to.
        /// </summary>
        private void pointEdit_MouseDown(object sender, MouseEventArgs e)
        {

            int nCountStep = 2;
            int nCount;
            Color cDefaultBckColor = SystemColors.Highlight;
            Color cDefaultForeColor = SystemColors.HighlightText;
            FlickerFreeUserControl usc = null;
            usc = (FlickerFreeUserControl)sender;

            // Only visible markers count; a press on any other leaves nCount at the step count and
            // returns.
            for(nCount = 0; nCount < this.nudStepsCount.Value; nCount++)
            {
                if(object.Equals(usc, this.arobjPoints[nCount]))
                {
                    break;
                }
            }

            if (nCount >= this.nudStepsCount.Value)
            {
                return;  // NOK
            }
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                // The marker stays black until pointEdit_MouseUp sets Maroon again.
                usc.ForeColor = Color.Black;  

                dgvProfileSteps.Rows[nCount].DefaultCellStyle.BackColor = cDefaultBckColor;
                dgvProfileSteps.Rows[nCount].Cells[1].Style.BackColor = cDefaultBckColor;
                dgvProfileSteps.Rows[nCount].Cells[3].Style.BackColor = cDefaultBckColor;
                dgvProfileSteps.Rows[nCount].DefaultCellStyle.ForeColor = cDefaultForeColor;
               

                dgvProfileSteps.Refresh();
                pnlEditProfile.Refresh();
            }
            else if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {
                // The last marker has no speed to edit, so a right press on it does nothing.
                if (nCount >= this.nudStepsCount.Value - nCountStep + 1)
                {
                    return;  // NOK
                }


                // The speeds of the last two rows are fixed at 0, so the second-to-last marker
                // edits the row before it. With 7 steps, marker 5 edits row 4 and markers 0–4 edit
                // their own rows.
                if (nCount == (this.nudStepsCount.Value - nCountStep))
                {
                    nSelectedStep = nCount - 1;
                }
                else
                {
                    nSelectedStep = nCount;
                }
                cDefaultBckColor = SystemColors.Highlight;
                dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.BackColor = cDefaultBckColor;
                cDefaultBckColor = SystemColors.Highlight;
                dgvProfileSteps.Rows[nSelectedStep].Cells[1].Style.BackColor = cDefaultBckColor;
                cDefaultBckColor = SystemColors.HotTrack;
                dgvProfileSteps.Rows[nSelectedStep].Cells[3].Style.BackColor = cDefaultBckColor;
                cDefaultForeColor = SystemColors.HighlightText;
                dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.ForeColor = cDefaultForeColor;

                dgvProfileSteps.Refresh();
                // Saved so menuEditSpeed_ItemClicked can restore it if the limit of 10 changes is
                // exceeded.
                nOldBladeSpeed = Convert.ToInt32(dgvProfileSteps.Rows[nSelectedStep].Cells[3].Value);


                menuEditSpeed.Show(pnlEditProfile, usc.Location.X + usc.Size.Width / 2, usc.Location.Y + usc.Size.Height / 2);
                // The overlay editor is hidden so it cannot write into a cell while the speed menu
                // is in use.
                if (nudEditValue.Visible)
                {
                    nudEditValue.Visible = false;
                    if (dgvProfileSteps.SelectedCells.Count > 0)
                    {
                        dgvProfileSteps.SelectedCells[0].Selected = false;
                    }
                }
            }
            // Scrolls the grid when the row lies outside the first displayed row plus 8: with row
            // 0 first, step 12 becomes the first row shown. This runs for any button that passed
            // the checks above.
            if ((((dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height) + 8) < nCount)||((dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height) > nCount))
            {
                dgvProfileSteps.FirstDisplayedScrollingRowIndex = nCount;
            }
        }


        /// <summary>
        /// Ends a left drag and restores the row colours with the same scheme as vUpdateStepsCount:
        /// the position cell is grey on the last row and the speed cell on the last two rows.
        /// </summary>
        private void pointEdit_MouseUp(object sender, MouseEventArgs e)
        {

            
            if (System.Windows.Forms.MouseButtons.Left == e.Button)//left click
            {
                int nCount;
                Color cDefaultColor = System.Drawing.Color.Maroon;
                 ((FlickerFreeUserControl)sender).ForeColor = cDefaultColor;


                for (nCount = 0; nCount < this.nudStepsCount.Value; nCount++)
                {
                    if (object.Equals((FlickerFreeUserControl)sender, this.arobjPoints[nCount]))
                    {
                        break;
                    }
                }

                if (nCount >= this.nudStepsCount.Value)
                {
                    return;  // NOK
                }
                cDefaultColor = SystemColors.Window;
                dgvProfileSteps.Rows[nCount].DefaultCellStyle.BackColor = cDefaultColor;
                if (nCount < this.nudStepsCount.Value - 1)
                {
                    cDefaultColor = SystemColors.Window;
                    dgvProfileSteps.Rows[nCount].Cells[1].Style.BackColor = cDefaultColor;
                    if (nCount < this.nudStepsCount.Value - 2)
                    {
                        cDefaultColor = SystemColors.Window;
                        dgvProfileSteps.Rows[nCount].Cells[3].Style.BackColor = cDefaultColor;
                    }
                    else
                    {
                        cDefaultColor = SystemColors.InactiveCaption;
                        dgvProfileSteps.Rows[nCount].Cells[3].Style.BackColor = cDefaultColor;
                    }
                }
                else
                {
                    cDefaultColor = SystemColors.InactiveCaption;
                    dgvProfileSteps.Rows[nCount].Cells[1].Style.BackColor = cDefaultColor;
                    cDefaultColor = SystemColors.InactiveCaption;
                    dgvProfileSteps.Rows[nCount].Cells[3].Style.BackColor = cDefaultColor;

                }
                cDefaultColor = SystemColors.WindowText;
                dgvProfileSteps.Rows[nCount].DefaultCellStyle.ForeColor = cDefaultColor;
                dgvProfileSteps.Refresh();
                pnlEditProfile.Refresh();
            }
        }

        /// <summary>
        /// e.X and e.Y are relative to the marker, which vMoveStepPoint uses to centre it under the
        /// cursor.
        /// </summary>
        private void pointEdit_MouseMove(object sender, MouseEventArgs e)
        {
            FlickerFreeUserControl usc = null;

            usc = (FlickerFreeUserControl)sender;
            if (System.Windows.Forms.MouseButtons.Left == e.Button)
            {
                vMoveStepPoint(usc, e.X, e.Y);
            }
        }


        /// <summary>
        /// ForeColor is Maroon at rest and Black while pressed.
        /// </summary>
        private void pointEdit_OnPaint(object sender, PaintEventArgs e)
        {
            FlickerFreeUserControl usc = null;
            usc = (FlickerFreeUserControl)sender;
            e.Graphics.FillEllipse(new SolidBrush(usc.ForeColor), 0, 0, usc.Size.Width, usc.Size.Height);
        }

        private void pnlEditProfile_Paint(object sender, PaintEventArgs e)
        {
            this.vDrawProfile(e.Graphics);
        }

        /// <summary>
        /// Draws the two vertical axis titles on the outer graph panel. It reopens the language
        /// database on every paint, because vSetLanguage and this method close it after use.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            String szCarriagePosition = null;
            String szCupPosition = null;

            szCarriagePosition = null;
            szCupPosition = null;

            this.vInitializeDB();
            SizeF textSize = new SizeF();
            szCarriagePosition = szGetText(szLanguage, "szCarriagePosition");
            szCupPosition = szGetText(szLanguage, "szCupPosition");
            szCarriagePosition = szCarriagePosition + " ";
            szCupPosition = szCupPosition + " ";
            // At 270° a point (x, y) appears on screen at (y, −x), so text runs upward. x =
            // −(Height / 2) − width / 2 centres it vertically: with Height 423 and a 200 px wide
            // text it spans from y 311.5 up to 111.5.
            e.Graphics.RotateTransform(270);



            if (this.stConfig.UnitsIsEnglish)
            {
                szCarriagePosition = szCarriagePosition + szGetText(szLanguage, "UnitsInches");
                szCupPosition = szCupPosition + szGetText(szLanguage, "UnitsInches");

                textSize = e.Graphics.MeasureString(szCarriagePosition, lblExecutionTimeScale.Font);
                Color clr = lblExecutionTimeScale.ForeColor;
                // y 0 places the carriage title at the left edge; the cup title goes 10 px plus
                // its own height in from the right edge.
                e.Graphics.DrawString(szCarriagePosition, lblExecutionTimeScale.Font, new SolidBrush(clr), -(pnlGraphView.Height / 2f) - textSize.Width / 2, 0);
                textSize = e.Graphics.MeasureString(szCupPosition, lblExecutionTimeScale.Font);
                clr = lblExecutionTimeScale.ForeColor;
                e.Graphics.DrawString(szCupPosition, lblExecutionTimeScale.Font, new SolidBrush(clr), -(pnlGraphView.Height / 2f) - textSize.Width / 2, pnlGraphView.Width - textSize.Height - 10);
            }
            else
            {
                szCarriagePosition = szCarriagePosition + szGetText(szLanguage, "UnitsCm");
                szCupPosition = szCupPosition + szGetText(szLanguage, "UnitsCm");

                textSize = e.Graphics.MeasureString(szCarriagePosition, lblExecutionTimeScale.Font);
                Color clr = lblExecutionTimeScale.ForeColor;
                e.Graphics.DrawString(szCarriagePosition, lblExecutionTimeScale.Font, new SolidBrush(clr), -(pnlGraphView.Height / 2f) - textSize.Width / 2, 0);
                textSize = e.Graphics.MeasureString(szCupPosition, lblExecutionTimeScale.Font);
                clr = lblExecutionTimeScale.ForeColor;
                e.Graphics.DrawString(szCupPosition, lblExecutionTimeScale.Font, new SolidBrush(clr), -(pnlGraphView.Height / 2f) - textSize.Width / 2, pnlGraphView.Width - textSize.Height - 10);
            }

            // Reset so later painting on this Graphics is not rotated.
            e.Graphics.ResetTransform();

            if (this.OLEDBReader != null)
            {
                if (!this.OLEDBReader.IsClosed)
                {
                    this.OLEDBReader.Close();
                }
            }
            this.LanguageDBConnection.Close();
        }



        /// <summary>
        /// Follows every later change of the count: the user's own, insert and delete, and template
        /// loads.
        /// </summary>
        private void nudStepsCount_ValueChanged(object sender, EventArgs e)
        {
            this.vUpdateStepsCount();
        }

        /// <summary>
        /// Decides which cells may be edited: never the index column (0), the accumulated-time
        /// column (4) or rows past the count. On the last row only the period is editable, and on
        /// the second-to-last row the speed is not. With 7 steps, row 6 allows only the period and
        /// row 5 position and period. Other selections are cleared at once, which can raise this
        /// event again; with no selected cell it then does nothing.
        /// </summary>
        private void dgvProfileSteps_SelectionChanged(object sender, EventArgs e)
        {
            
            if (dgvProfileSteps.SelectedCells.Count > 0)
            {
                if ((dgvProfileSteps.SelectedCells[0].ColumnIndex == 0) || (dgvProfileSteps.SelectedCells[0].ColumnIndex == 4))
                {
                    dgvProfileSteps.SelectedCells[0].Selected = false;
                
                }
                else
                {
                    if (dgvProfileSteps.SelectedCells[0].RowIndex >= this.nudStepsCount.Value)
                    {

                        dgvProfileSteps.SelectedCells[0].Selected = false;
                    }
                    else
                    {
                        if (dgvProfileSteps.SelectedCells[0].RowIndex >= (this.nudStepsCount.Value - 1))
                        {

                            if ((dgvProfileSteps.SelectedCells[0].ColumnIndex == 1) || (dgvProfileSteps.SelectedCells[0].ColumnIndex == 3))
                            {
                                dgvProfileSteps.SelectedCells[0].Selected = false;

                            }
                            else
                            {
                                vEditProfileStepValue();
                            }

                        }
                        else
                        {
                            if ((dgvProfileSteps.SelectedCells[0].RowIndex >= (this.nudStepsCount.Value - 2)) && (dgvProfileSteps.SelectedCells[0].ColumnIndex == 3))
                            {
                                dgvProfileSteps.SelectedCells[0].Selected = false;
                            }
                            else
                            {

                                vEditProfileStepValue();
                            }
                        }

                    }
                    
                }
            }

        }

      

        /// <summary>
        /// Commits the value and hides the box when focus moves elsewhere.
        /// </summary>
        private void nudEditValue_Leave(object sender, EventArgs e)
        {
            
            vReadInputStepValue(true);
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; a failed save leaves it open.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (bSaveProfile() == true)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Each spin writes the cell at once; vReadInputStepValue ignores calls while
        /// bEnableTableValueChange is cleared.
        /// </summary>
        private void nudEditValue_ValueChanged(object sender, EventArgs e)
        {
            
            vReadInputStepValue(false);
        }

        private void btnLoadTemplate_Click(object sender, EventArgs e)
        {
            vLoadProfileTemplate();
        }

        private void btnSaveTemplate_Click(object sender, EventArgs e)
        {
            vSaveProfileTemplate();
        }

        private void btnSaveTemplateAs_Click(object sender, EventArgs e)
        {
            vSaveProfileTemplateAs();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            vDeleteProfileTemplate();
        }

        /// <summary>
        /// A right-click on the graph away from the markers opens the speed menu for the segment
        /// under the cursor.
        /// </summary>
        private void pnlEditProfile_MouseClick(object sender, MouseEventArgs e)
        {
            Color cDefaultColor;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)//down
            {
                nSelectedStep = 0;
                int nCount;

                // Clicks to the right of the last marker's centre (X + 5) are ignored.
                if (e.X < (arobjPoints[(int)nudStepsCount.Value - 1].Location.X + 5))
                {
                    nSelectedStep = (int)(nudStepsCount.Value - 1);
                    // Finds the first marker whose centre lies right of the click. The segment
                    // ending there starts at the row before it, whose speed colours it. With
                    // markers at 7, 37 and 67, a click at x 50 stops at marker 2 and selects row
                    // 1.
                    for (nCount = 0; nCount < this.nudStepsCount.Value - 1; nCount++)
                    {
                        if (e.X < (arobjPoints[nCount].Location.X + 5))
                        {
                            nSelectedStep = nCount;
                            break;
                        }
                    }
                    // Two segments are not selected: the one from the start point to marker 0,
                    // always drawn blue, and the one into the last marker, where no match is found
                    // and the start row's speed is fixed at 0.
                    if (0 != nSelectedStep)
                    {
                        if (nSelectedStep != (nudStepsCount.Value - 1))
                        {
                            nSelectedStep = nSelectedStep - 1;

                            cDefaultColor = SystemColors.Highlight;
                            dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.BackColor = cDefaultColor;
                            cDefaultColor = SystemColors.Highlight;
                            dgvProfileSteps.Rows[nSelectedStep].Cells[1].Style.BackColor = cDefaultColor;
                            cDefaultColor = SystemColors.HotTrack;
                            dgvProfileSteps.Rows[nSelectedStep].Cells[3].Style.BackColor = cDefaultColor;
                            cDefaultColor = SystemColors.HighlightText;
                            dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.ForeColor = cDefaultColor;

                            dgvProfileSteps.Refresh();
                            menuEditSpeed.Show(pnlEditProfile, (Point)e.Location);
                            if (nudEditValue.Visible)
                            {
                                nudEditValue.Visible = false;
                                if (dgvProfileSteps.SelectedCells.Count > 0)
                                {
                                    dgvProfileSteps.SelectedCells[0].Selected = false;
                                }
                            }
                            // Same scrolling as in pointEdit_MouseDown, but with a window of 10
                            // rows instead of 8.
                            if ((((dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height) + 10) < nSelectedStep) || ((dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height) > nSelectedStep))
                            {
                                dgvProfileSteps.FirstDisplayedScrollingRowIndex = nSelectedStep;
                            }
                        }
                    }
                    
                }
            }

        }

        /// <summary>
        /// The speed comes from the item's text, "70%" giving 70, so item texts must stay a number
        /// followed by %.
        /// </summary>
        private void menuEditSpeed_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string szMessage = null;

            try
            {
                int nBladeSpeed = Convert.ToInt32(e.ClickedItem.Text.TrimEnd(new Char[] { '%' }));
                dgvProfileSteps.Rows[nSelectedStep].Cells[3].Value = Convert.ToString(nBladeSpeed);

                if (this.nGetBladeSpeedChangesCount() > 10)
                {
                    // The menu is hidden and the graph repainted before the modal message appears.
                    menuEditSpeed.Hide();
                    pnlEditProfile.Refresh();
                    szMessage = Module1.szEsGetMessageText("MSG_MAX_SPEED_CHANGES", this.szLanguage, this.szApplicationPath);
                    if (szMessage == null)
                    {
                        szMessage = "Max speed changes is exceeded";
                    }
                    MessageBox.Show(szMessage);
                    // The cell goes back to the speed saved when the menu was opened.
                    dgvProfileSteps.Rows[nSelectedStep].Cells[3].Value = Convert.ToString(nOldBladeSpeed);
                }
                vUpdateGraph();
            }
            catch (Exception ex)
            {

                // Any failure, such as a text that is not a number, is only shown in a message
                // box.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Undoes the highlighting for nSelectedStep. Both callers only select rows below the last
        /// two, so the speed cell gets Window again and the position cell is grey only on the last
        /// row.
        /// </summary>
        private void menuEditSpeed_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            int nDecrement = 1;
            Color cDefaultColor;

            cDefaultColor = SystemColors.Window;
            dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.BackColor = cDefaultColor;
            if (nSelectedStep < this.nudStepsCount.Value - nDecrement)
            {
                cDefaultColor = SystemColors.Window;
                dgvProfileSteps.Rows[nSelectedStep].Cells[1].Style.BackColor = cDefaultColor;
            }
            else
            {
                cDefaultColor = SystemColors.InactiveCaption;
                dgvProfileSteps.Rows[nSelectedStep].Cells[1].Style.BackColor = cDefaultColor;

            }
            cDefaultColor = SystemColors.Window;
            dgvProfileSteps.Rows[nSelectedStep].Cells[3].Style.BackColor = cDefaultColor;
            cDefaultColor = SystemColors.WindowText;
            dgvProfileSteps.Rows[nSelectedStep].DefaultCellStyle.ForeColor = cDefaultColor;
      
        }

        /// <summary>
        /// Menu item states are refreshed on every click: insert only below 21 steps, delete only
        /// above the minimum of 4.
        /// </summary>
        private void dgvProfileSteps_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int nMaxNumberOfSteps = 21;
            

            if (this.nudStepsCount.Value < nMaxNumberOfSteps)
            {
                menuInsertStep.Items[0].Enabled = true;
            }
            else
            {
                menuInsertStep.Items[0].Enabled = false;
            }
            if (this.nudStepsCount.Value > this.nudStepsCount.Minimum)
            {
                menuInsertStep.Items[1].Enabled = true;
            }
            else
            {
                menuInsertStep.Items[1].Enabled = false;
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.ColumnIndex == 0)
                {
                    if ((e.RowIndex >= 0) && (e.RowIndex < this.nudStepsCount.Value))
                    {
                        // e.X and e.Y are relative to the clicked cell. Adding the header height
                        // and the visible slot times the row height turns them into grid
                        // coordinates. X needs no offset because row headers are hidden and column
                        // 0 starts at the grid's left edge.
                        int nCount = e.RowIndex - dgvProfileSteps.VerticalScrollingOffset / dgvProfileSteps.Rows[0].Height ;
                        int nX = e.X ;
                        int nY = dgvProfileSteps.ColumnHeadersHeight + dgvProfileSteps.Rows[0].Height * nCount + e.Y ;

                        // The row index travels to menuInsertStep_ItemClicked in the menu's Tag,
                        // as text.
                        this.menuInsertStep.Tag = Convert.ToString(e.RowIndex);
                        menuInsertStep.Show(dgvProfileSteps, nX, nY);
                        if (nudEditValue.Visible)
                        {
                            nudEditValue.Visible = false;
                            if (dgvProfileSteps.SelectedCells.Count > 0)
                            {
                                dgvProfileSteps.SelectedCells[0].Selected = false;
                            }
                        }
                    }
                }

            }

        }


        /// <summary>
        /// The overlay editor is placed by pixel, so after scrolling it no longer sits over its
        /// cell. Focus is moved to the graph panel and the grid is redrawn at its new offset.
        /// </summary>
        private void dgvProfileSteps_Scroll(object sender, ScrollEventArgs e)
        {
            this.pnlEditProfile.Focus();
            this.dgvProfileSteps.Refresh();
        }

       
        /// <summary>
        /// Moves the 910 px graph panel and the time scale below it left by the same amount inside
        /// the 510 px viewport, so the time labels stay under their grid lines. Other methods read
        /// the offset back as |pnlEditProfile.Location.X|.
        /// </summary>
        private void scrollBarEditGraph_ValueChanged(object sender, EventArgs e)
        {
            pnlEditProfile.Location = new Point(-scrollBarEditGraph.Value, 0);
            pnlTimeScale.Location = new Point(-scrollBarEditGraph.Value, pnlTimeScale.Location.Y);
        }

        /// <summary>
        /// Items[0] is the insert item, and its Selected state tells which item was clicked;
        /// anything else deletes. The Tag holds the row index set by
        /// dgvProfileSteps_CellMouseClick.
        /// </summary>
        private void menuInsertStep_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (menuInsertStep.Items[0].Selected)
            {
                this.vInsertNewStep(Convert.ToInt32(this.menuInsertStep.Tag));
            }
            else
            {
                this.vDeleteStep(Convert.ToInt32(menuInsertStep.Tag));

            }
        }
        /// <summary>
        /// Fills the 21 table rows from stProfile (rows past stepsCount get a 0.5 s step at speed
        /// 0) and shows its name, its cup and its graph.
        /// </summary>
        private void vLoadProfile()
        {
            int nCount;
            int nMaxNumberOfSteps = 21;
            double dValue;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);

            this.txtProfileName.Text = this.stProfile.name;
            // The cup name is picked from stCup.Name by the configured language index.
            this.txtCupName.Text = this.stCup.Name[this.stConfig.CurrentLanguage];

            dgvProfileSteps.AllowUserToAddRows = false;
            dgvProfileSteps.Rows.Clear();
            // All 21 rows exist at all times and rows past the count are only greyed, so indexing
            // up to 20 is always valid.
            dgvProfileSteps.Rows.Add(nMaxNumberOfSteps);
            for (nCount = 0; nCount < nMaxNumberOfSteps; nCount++)
            {
                dgvProfileSteps.Rows[nCount].Cells[0].Value = Convert.ToString(nCount + 1);
                if ((nCount < this.stProfile.stepsCount) && (null != this.stProfile.steps[nCount]))
                {
                    // Stored in tenths of a cm and of a second; shown in the display unit.
                    dValue = this.stProfile.steps[nCount].position / 10.0;
                    if (this.stConfig.UnitsIsEnglish)
                    {
                        dValue = Module1.dLibUtilCentiMeterToInch(dValue);
                    }
                    dgvProfileSteps.Rows[nCount].Cells[1].Value = dValue.ToString("0.0", myCInfo);
                    dValue = this.stProfile.steps[nCount].period / 10.0;
                    dgvProfileSteps.Rows[nCount].Cells[2].Value = dValue.ToString("0.0", myCInfo);
                    dgvProfileSteps.Rows[nCount].Cells[3].Value = Convert.ToString(this.stProfile.steps[nCount].speed);
                }
                else
                {
                    dgvProfileSteps.Rows[nCount].Cells[1].Value = "0.0";
                    dgvProfileSteps.Rows[nCount].Cells[2].Value = "0.5";
                    dgvProfileSteps.Rows[nCount].Cells[3].Value = "0";
                }
            }

            // Must be set before the count, so vUpdateStepsCount does not replace the freshly
            // loaded rows with default steps.
            this.nOldStepsCount = this.stProfile.stepsCount;
            // stepsCount must lie within 4 to 21, or setting Value throws. ValueChanged only fires
            // when the value differs, and it is not attached during initialization, so
            // vUpdateStepsCount is also called directly.
            this.nudStepsCount.Value = this.stProfile.stepsCount;
            this.vUpdateStepsCount();
        }

        /// <summary>
        /// Follows a new step count: steps added at the end repeat the last position with 0.5 s at
        /// speed 0, the last two steps keep speed 0, markers past the count are hidden, and rows
        /// past the count and cells that cannot be edited are greyed.
        /// </summary>
        private void vUpdateStepsCount()
        {
            int nCount;
            int nStepsCount = (int)this.nudStepsCount.Value;

            // Runs only when the count grew. Going from 7 to 9, rows 7 and 8 copy row 6's
            // position, so the profile holds its height for 0.5 s each.
            for (nCount = this.nOldStepsCount; nCount < nStepsCount; nCount++)
            {
                if (nCount > 0)
                {
                    dgvProfileSteps.Rows[nCount].Cells[1].Value = dgvProfileSteps.Rows[nCount - 1].Cells[1].Value;
                }
                dgvProfileSteps.Rows[nCount].Cells[2].Value = "0.5";
                dgvProfileSteps.Rows[nCount].Cells[3].Value = "0";
            }
            // Needs at least two steps, which the minimum of 4 guarantees.
            dgvProfileSteps.Rows[nStepsCount - 1].Cells[3].Value = "0";
            dgvProfileSteps.Rows[nStepsCount - 2].Cells[3].Value = "0";

            for (nCount = 0; nCount < this.arobjPoints.Length; nCount++)
            {
                dgvProfileSteps.Rows[nCount].DefaultCellStyle.BackColor = (nCount < nStepsCount) ? SystemColors.Window : SystemColors.InactiveCaption;
                // Hidden markers keep their old Locations, since vUpdateGraph only moves visible
                // ones.
                this.arobjPoints[nCount].Visible = (nCount < nStepsCount);
                dgvProfileSteps.Rows[nCount].Cells[1].Style.BackColor = (nCount < nStepsCount - 1) ? SystemColors.Window : SystemColors.InactiveCaption;
                dgvProfileSteps.Rows[nCount].Cells[3].Style.BackColor = (nCount < nStepsCount - 2) ? SystemColors.Window : SystemColors.InactiveCaption;
            }
            this.nOldStepsCount = nStepsCount;

            vUpdateGraph();
        }

        /// <summary>
        /// Writes the overlay's value into the selected cell and redraws. A speed that makes more
        /// than 10 speed changes is refused. bLeave hides the overlay.
        /// </summary>
        private void vReadInputStepValue(bool bLeave)
        {
            string szMessage = null;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);

            // With the flag cleared the value was set from code, so nothing is written.
            if (this.bEnableTableValueChange && (dgvProfileSteps.SelectedCells.Count > 0))
            {
                switch (dgvProfileSteps.SelectedCells[0].ColumnIndex)
                {
                    case 1: //position
                    case 2: //period
                        // Formatted with en-US and one decimal so the parsers elsewhere read it
                        // back the same way.
                        dgvProfileSteps.SelectedCells[0].Value = nudEditValue.Value.ToString("0.0", myCInfo);
                        break;
                    case 3: //speed
                        dgvProfileSteps.SelectedCells[0].Value = Convert.ToString((int)nudEditValue.Value);
                        if (this.nGetBladeSpeedChangesCount() > 10)
                        {
                            szMessage = Module1.szEsGetMessageText("MSG_MAX_SPEED_CHANGES", this.szLanguage, this.szApplicationPath);
                            if (szMessage == null)
                            {
                                szMessage = "Max speed changes is exceeded";
                            }
                            // The flag is cleared while the old speed is put back into the box, so
                            // that change does not come back through here.
                            this.bEnableTableValueChange = false;
                            dgvProfileSteps.SelectedCells[0].Value = Convert.ToString(nOldBladeSpeed);
                            nudEditValue.Value = nOldBladeSpeed;
                            this.bEnableTableValueChange = true;
                            MessageBox.Show(szMessage);
                        }
                        break;
                }
                vUpdateGraph();
            }

            if (bLeave)
            {
                nudEditValue.Visible = false;
                if (dgvProfileSteps.SelectedCells.Count > 0)
                {
                    dgvProfileSteps.SelectedCells[0].Selected = false;
                }
            }
        }

        /// <summary>
        /// Fills the accumulated time column: the sum of the periods up to each step.
        /// </summary>
        private void vUpdateAccumulatedTime()
        {
            int nCount;
            float fAccumulated = 0;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);

            // Periods 0.7, 3.0 and 3.0 give 0.7, 3.7 and 6.7; rows past the count are blanked.
            for (nCount = 0; nCount < dgvProfileSteps.Rows.Count; nCount++)
            {
                if (nCount < this.nudStepsCount.Value)
                {
                    fAccumulated += Convert.ToSingle(dgvProfileSteps.Rows[nCount].Cells[2].Value, myCInfo);
                    dgvProfileSteps.Rows[nCount].Cells[4].Value = fAccumulated.ToString("0.0", myCInfo);
                }
                else
                {
                    dgvProfileSteps.Rows[nCount].Cells[4].Value = "";
                }
            }
        }

        /// <summary>
        /// Drags a marker: up/down sets the step's position (not for the last step), left/right its
        /// period. The period keeps at least the carriage travel time (1 px per 0.1 s per 10 px
        /// of travel) and the profile ends by 90 s.
        /// </summary>
        private void vMoveStepPoint(FlickerFreeUserControl usc, int nX, int nY)
        {
            int nCount;
            int nPrevX, nPrevY, nNewX, nNewY, nMaxY, nMinPeriod, nLastX;
            CultureInfo myCInfo = null;
            myCInfo = new CultureInfo("en-US", false);

            for (nCount = 0; nCount < this.nudStepsCount.Value; nCount++)
            {
                if (object.Equals(usc, this.arobjPoints[nCount]))
                {
                    break;
                }
            }
            if (nCount >= this.nudStepsCount.Value)
            {
                return;  // NOK
            }

            nPrevX = (0 == nCount) ? 0 : arobjPoints[nCount - 1].Location.X;
            nPrevY = (0 == nCount) ? 0 : arobjPoints[nCount - 1].Location.Y;
            // Needed for the 90 s limit below.
            nLastX = arobjPoints[(int)this.nudStepsCount.Value - 1].Location.X;

            nNewY = usc.Location.Y;
            if (nCount < this.nudStepsCount.Value - 1)
            {
                // The lowest allowed point is 61 tenths of an inch or 155 tenths of a centimetre,
                // about 244 px, the same limits the overlay editor uses.
                nMaxY = this.stConfig.UnitsIsEnglish ? nConvertInchToPixels(61) : nConvertCmToPixels(155);
                // Subtracting half the height centres the marker on the cursor; the last step
                // keeps its height.
                nNewY = Math.Max(0, Math.Min(nMaxY, usc.Location.Y + nY - usc.Height / 2));
            }

            nNewX = usc.Location.X + nX - usc.Width / 2;
            // Previous Y 40 and new Y 244 give 20.9, truncated to 20 px, so the period is at least
            // 2.0 s.
            nMinPeriod = (int)(Math.Abs(nNewY - nPrevY) / 10f + 0.5f);
            nNewX = Math.Max(nPrevX + nMinPeriod, nNewX);
            // Every later marker moves with this one, so X may grow only by the room the last
            // marker has before 900 px. With this marker at 100 and the last at 860, the limit is
            // 140.
            nNewX = Math.Min(nNewX, usc.Location.X + 900 - nLastX);

            if (this.stConfig.UnitsIsEnglish)
            {
                dgvProfileSteps.Rows[nCount].Cells[1].Value = (nConvertPixelsToInch(nNewY) / 10.0).ToString("0.0", myCInfo);
            }
            else
            {
                dgvProfileSteps.Rows[nCount].Cells[1].Value = (nConvertPixelsToCm(nNewY) / 10.0).ToString("0.0", myCInfo);
            }
            // The period is the pixel gap to the previous marker, read as tenths of a second.
            dgvProfileSteps.Rows[nCount].Cells[2].Value = (nConvertPixelsToTime(nNewX - nPrevX) / 10.0).ToString("0.0", myCInfo);

            // vUpdateGraph rebuilds every marker from the table, so later markers follow this one.
            vUpdateGraph();
        }

        /// <summary>
        /// Stores the table as template szName (in the units of bSaveProfile); the loaded
        /// template, or one of the same name, is replaced, any other name is added.
        /// </summary>
        private void vWriteTemplateData(string szName)
        {
            int nCount;
            CultureInfo myCInfo = new CultureInfo("en-US", false);
            List<ES_EXTENDED_BLEND_PROFILE> arstTemplates = Module1.arstEsReadProfileTemplates();
            ES_EXTENDED_BLEND_PROFILE stTemplate = new ES_EXTENDED_BLEND_PROFILE();

            stTemplate.name = szName;
            stTemplate.stepsCount = (byte)this.nudStepsCount.Value;
            // Each template holds an array of 21 steps; only the first stepsCount entries get
            // objects.
            stTemplate.steps = new ES_EXTENDED_BLEND_STEP[21];
            for (nCount = 0; nCount < stTemplate.stepsCount; nCount++)
            {
                double dTempPos = Convert.ToDouble(this.dgvProfileSteps.Rows[nCount].Cells[1].Value, myCInfo);
                if (this.stConfig.UnitsIsEnglish)
                {
                    dTempPos = Module1.dLibUtilInchToCentiMeter(dTempPos);
                }
                stTemplate.steps[nCount] = new ES_EXTENDED_BLEND_STEP();
                stTemplate.steps[nCount].position = (ushort)((uint)(dTempPos * 10) & 0xffff);
                stTemplate.steps[nCount].period = (ushort)((uint)(Convert.ToDouble(this.dgvProfileSteps.Rows[nCount].Cells[2].Value, myCInfo) * 10) & 0xffff);
                stTemplate.steps[nCount].speed = Convert.ToByte(this.dgvProfileSteps.Rows[nCount].Cells[3].Value);
            }

            // Without a valid loaded index, a template with exactly the same name is overwritten
            // instead of being added twice.
            if ((this.nTemplateIndex < 0) || (this.nTemplateIndex >= arstTemplates.Count))
            {
                this.nTemplateIndex = arstTemplates.FindIndex(delegate(ES_EXTENDED_BLEND_PROFILE st) { return st.name == szName; });
            }
            if (this.nTemplateIndex < 0)
            {
                this.nTemplateIndex = arstTemplates.Count;
                arstTemplates.Add(stTemplate);
            }
            else
            {
                arstTemplates[this.nTemplateIndex] = stTemplate;
            }
            // The shown template name changes only when the write succeeds.
            if (Module1.bEsWriteProfileTemplates(arstTemplates))
            {
                this.szTemplateName = szName;
                this.txtTemplateName.Text = szName;
            }
        }

        /// <summary>
        /// Fills the table with a template picked by the user; name and cup stay the profile's.
        /// </summary>
        private void vLoadProfileTemplate()
        {
            List<ES_EXTENDED_BLEND_PROFILE> arstTemplates = Module1.arstEsReadProfileTemplates();
            // The edited profile is kept aside because vLoadProfile reads from stProfile.
            ES_EXTENDED_BLEND_PROFILE stOldProfile = this.stProfile;
            // A negative index means nothing was picked.
            int nIndex = Module1.nEsSelectTemplate(arstTemplates.ConvertAll(delegate(ES_EXTENDED_BLEND_PROFILE st) { return st.name; }).ToArray(), this.btnLoadTemplate.Text);

            if (nIndex >= 0)
            {
                this.szTemplateName = arstTemplates[nIndex].name;
                // Giving the template the current name makes vLoadProfile leave the name box as it
                // is.
                arstTemplates[nIndex].name = this.txtProfileName.Text;
                this.stProfile = arstTemplates[nIndex];
                this.vLoadProfile();
                // Restored so Save still writes into the profile this dialog was opened with.
                this.stProfile = stOldProfile;
                this.nTemplateIndex = nIndex;
                this.txtTemplateName.Text = this.szTemplateName;
            }
        }

        /// <summary>
        /// Deletes a template picked by the user from the templates file.
        /// </summary>
        private void vDeleteProfileTemplate()
        {
            List<ES_EXTENDED_BLEND_PROFILE> arstTemplates = Module1.arstEsReadProfileTemplates();
            int nIndex = Module1.nEsSelectTemplate(arstTemplates.ConvertAll(delegate(ES_EXTENDED_BLEND_PROFILE st) { return st.name; }).ToArray(), this.btnDelete.Text);

            if (nIndex >= 0)
            {
                arstTemplates.RemoveAt(nIndex);
                Module1.bEsWriteProfileTemplates(arstTemplates);
                // Keeps nTemplateIndex pointing at the same template. Deleting the loaded template
                // forgets it, and deleting an earlier one moves the index down: loaded 3 becomes 2
                // after deleting 1.
                if (nIndex == this.nTemplateIndex)
                {
                    this.nTemplateIndex = -1;
                    this.szTemplateName = null;
                    this.txtTemplateName.Text = "";
                }
                else if (nIndex < this.nTemplateIndex)
                {
                    this.nTemplateIndex--;
                }
            }
        }
    }
}
