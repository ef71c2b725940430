namespace MenuConnect
{
    partial class ES_frmVisualProfileEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblStepsCount = new System.Windows.Forms.Label();
            this.nudStepsCount = new System.Windows.Forms.NumericUpDown();
            this.nudEditValue = new System.Windows.Forms.NumericUpDown();
            this.pnlGraphView = new System.Windows.Forms.Panel();
            this.lblCupPosition1_0 = new System.Windows.Forms.Label();
            this.lblCupPosition2_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition7_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition6_0 = new System.Windows.Forms.Label();
            this.lblCupPosition3_0 = new System.Windows.Forms.Label();
            this.lblCupPosition4_0 = new System.Windows.Forms.Label();
            this.lblCupPosition5_0 = new System.Windows.Forms.Label();
            this.lblCupPosition6_0 = new System.Windows.Forms.Label();
            this.lblCupPosition7_0 = new System.Windows.Forms.Label();
            this.lblExecutionTimeScale = new System.Windows.Forms.Label();
            this.lblCarriageVerticalMotion = new System.Windows.Forms.Label();
            this.lblBlenderPosition5_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition4_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition3_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition2_0 = new System.Windows.Forms.Label();
            this.lblBlenderPosition1_0 = new System.Windows.Forms.Label();
            this.lblEditProfileBottom = new System.Windows.Forms.Label();
            this.lblEditProfileTop = new System.Windows.Forms.Label();
            this.pnlScrollEditProfile = new System.Windows.Forms.Panel();
            this.pnlTimeScale = new System.Windows.Forms.Panel();
            this.lblTime90Sec = new System.Windows.Forms.Label();
            this.lblTime85Sec = new System.Windows.Forms.Label();
            this.lblTime80Sec = new System.Windows.Forms.Label();
            this.lblTime75Sec = new System.Windows.Forms.Label();
            this.lblTime70Sec = new System.Windows.Forms.Label();
            this.lblTime65Sec = new System.Windows.Forms.Label();
            this.lblTime60Sec = new System.Windows.Forms.Label();
            this.lblTime55Sec = new System.Windows.Forms.Label();
            this.lblTime50Sec = new System.Windows.Forms.Label();
            this.lblTime20Sec = new System.Windows.Forms.Label();
            this.lblTime5Sec = new System.Windows.Forms.Label();
            this.lblTime10Sec = new System.Windows.Forms.Label();
            this.lblTime15Sec = new System.Windows.Forms.Label();
            this.lblTime35Sec = new System.Windows.Forms.Label();
            this.lblTime40Sec = new System.Windows.Forms.Label();
            this.lblTime25Sec = new System.Windows.Forms.Label();
            this.lblTime30Sec = new System.Windows.Forms.Label();
            this.lblTime45Sec = new System.Windows.Forms.Label();
            this.scrollBarEditGraph = new System.Windows.Forms.HScrollBar();
            this.pnlEditProfile = new FlickerFreePanel();
            this.dgvProfileSteps = new System.Windows.Forms.DataGridView();
            this.columnStepIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPeriod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAccumulated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblName = new System.Windows.Forms.Label();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblCupName = new System.Windows.Forms.Label();
            this.txtCupName = new System.Windows.Forms.Label();
            this.btnSaveTemplate = new System.Windows.Forms.Button();
            this.btnLoadTemplate = new System.Windows.Forms.Button();
            this.menuEditSpeed = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemSpeed0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed30 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed40 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed50 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed60 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed70 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed80 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed90 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSpeed100 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveTemplateAs = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblTemplateName = new System.Windows.Forms.Label();
            this.txtTemplateName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.menuInsertStep = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemInsertStep = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).BeginInit();
            this.pnlGraphView.SuspendLayout();
            this.pnlScrollEditProfile.SuspendLayout();
            this.pnlTimeScale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfileSteps)).BeginInit();
            this.menuEditSpeed.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuInsertStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStepsCount
            // 
            this.lblStepsCount.Location = new System.Drawing.Point(12, 65);
            this.lblStepsCount.Name = "lblStepsCount";
            this.lblStepsCount.Size = new System.Drawing.Size(64, 13);
            this.lblStepsCount.TabIndex = 1;
            this.lblStepsCount.Text = "Steps";
            this.lblStepsCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudStepsCount
            // 
            this.nudStepsCount.Location = new System.Drawing.Point(82, 63);
            this.nudStepsCount.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.nudStepsCount.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudStepsCount.Name = "nudStepsCount";
            this.nudStepsCount.Size = new System.Drawing.Size(64, 20);
            this.nudStepsCount.TabIndex = 1;
            this.nudStepsCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudStepsCount.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // nudEditValue
            // 
            this.nudEditValue.Location = new System.Drawing.Point(200, 63);
            this.nudEditValue.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudEditValue.Name = "nudEditValue";
            this.nudEditValue.Size = new System.Drawing.Size(64, 20);
            this.nudEditValue.TabIndex = 10;
            this.nudEditValue.TabStop = false;
            this.nudEditValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudEditValue.Visible = false;
            this.nudEditValue.ValueChanged += new System.EventHandler(this.nudEditValue_ValueChanged);
            this.nudEditValue.Leave += new System.EventHandler(this.nudEditValue_Leave);
            // 
            // pnlGraphView
            // 
            this.pnlGraphView.BackColor = System.Drawing.Color.White;
            this.pnlGraphView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGraphView.Controls.Add(this.lblCupPosition1_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition2_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition7_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition6_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition3_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition4_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition5_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition6_0);
            this.pnlGraphView.Controls.Add(this.lblCupPosition7_0);
            this.pnlGraphView.Controls.Add(this.lblExecutionTimeScale);
            this.pnlGraphView.Controls.Add(this.lblCarriageVerticalMotion);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition5_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition4_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition3_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition2_0);
            this.pnlGraphView.Controls.Add(this.lblBlenderPosition1_0);
            this.pnlGraphView.Controls.Add(this.lblEditProfileBottom);
            this.pnlGraphView.Controls.Add(this.lblEditProfileTop);
            this.pnlGraphView.Controls.Add(this.pnlScrollEditProfile);
            this.pnlGraphView.Location = new System.Drawing.Point(335, 12);
            this.pnlGraphView.Name = "pnlGraphView";
            this.pnlGraphView.Size = new System.Drawing.Size(632, 423);
            this.pnlGraphView.TabIndex = 38;
            this.pnlGraphView.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblCupPosition1_0
            // 
            this.lblCupPosition1_0.Location = new System.Drawing.Point(570, 301);
            this.lblCupPosition1_0.Name = "lblCupPosition1_0";
            this.lblCupPosition1_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition1_0.TabIndex = 64;
            this.lblCupPosition1_0.Text = "1.0";
            // 
            // lblCupPosition2_0
            // 
            this.lblCupPosition2_0.Location = new System.Drawing.Point(570, 261);
            this.lblCupPosition2_0.Name = "lblCupPosition2_0";
            this.lblCupPosition2_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition2_0.TabIndex = 63;
            this.lblCupPosition2_0.Text = "2.0";
            // 
            // lblBlenderPosition7_0
            // 
            this.lblBlenderPosition7_0.Location = new System.Drawing.Point(19, 321);
            this.lblBlenderPosition7_0.Name = "lblBlenderPosition7_0";
            this.lblBlenderPosition7_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition7_0.TabIndex = 62;
            this.lblBlenderPosition7_0.Text = "7.0";
            this.lblBlenderPosition7_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlenderPosition6_0
            // 
            this.lblBlenderPosition6_0.Location = new System.Drawing.Point(19, 281);
            this.lblBlenderPosition6_0.Name = "lblBlenderPosition6_0";
            this.lblBlenderPosition6_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition6_0.TabIndex = 61;
            this.lblBlenderPosition6_0.Text = "6.0";
            this.lblBlenderPosition6_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCupPosition3_0
            // 
            this.lblCupPosition3_0.Location = new System.Drawing.Point(570, 221);
            this.lblCupPosition3_0.Name = "lblCupPosition3_0";
            this.lblCupPosition3_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition3_0.TabIndex = 60;
            this.lblCupPosition3_0.Text = "3.0";
            // 
            // lblCupPosition4_0
            // 
            this.lblCupPosition4_0.Location = new System.Drawing.Point(570, 181);
            this.lblCupPosition4_0.Name = "lblCupPosition4_0";
            this.lblCupPosition4_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition4_0.TabIndex = 59;
            this.lblCupPosition4_0.Text = "4.0";
            // 
            // lblCupPosition5_0
            // 
            this.lblCupPosition5_0.Location = new System.Drawing.Point(570, 141);
            this.lblCupPosition5_0.Name = "lblCupPosition5_0";
            this.lblCupPosition5_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition5_0.TabIndex = 58;
            this.lblCupPosition5_0.Text = "5.0";
            // 
            // lblCupPosition6_0
            // 
            this.lblCupPosition6_0.Location = new System.Drawing.Point(570, 101);
            this.lblCupPosition6_0.Name = "lblCupPosition6_0";
            this.lblCupPosition6_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition6_0.TabIndex = 57;
            this.lblCupPosition6_0.Text = "6.0";
            // 
            // lblCupPosition7_0
            // 
            this.lblCupPosition7_0.Location = new System.Drawing.Point(570, 61);
            this.lblCupPosition7_0.Name = "lblCupPosition7_0";
            this.lblCupPosition7_0.Size = new System.Drawing.Size(33, 13);
            this.lblCupPosition7_0.TabIndex = 56;
            this.lblCupPosition7_0.Text = "7.0";
            // 
            // lblExecutionTimeScale
            // 
            this.lblExecutionTimeScale.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecutionTimeScale.Location = new System.Drawing.Point(3, 392);
            this.lblExecutionTimeScale.Name = "lblExecutionTimeScale";
            this.lblExecutionTimeScale.Size = new System.Drawing.Size(624, 27);
            this.lblExecutionTimeScale.TabIndex = 55;
            this.lblExecutionTimeScale.Text = "Carriage Script Execution Time(seconds)";
            this.lblExecutionTimeScale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCarriageVerticalMotion
            // 
            this.lblCarriageVerticalMotion.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarriageVerticalMotion.Location = new System.Drawing.Point(3, 0);
            this.lblCarriageVerticalMotion.Name = "lblCarriageVerticalMotion";
            this.lblCarriageVerticalMotion.Size = new System.Drawing.Size(624, 29);
            this.lblCarriageVerticalMotion.TabIndex = 47;
            this.lblCarriageVerticalMotion.Text = "Carriage Vertical Motion";
            this.lblCarriageVerticalMotion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBlenderPosition5_0
            // 
            this.lblBlenderPosition5_0.Location = new System.Drawing.Point(19, 241);
            this.lblBlenderPosition5_0.Name = "lblBlenderPosition5_0";
            this.lblBlenderPosition5_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition5_0.TabIndex = 45;
            this.lblBlenderPosition5_0.Text = "5.0";
            this.lblBlenderPosition5_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlenderPosition4_0
            // 
            this.lblBlenderPosition4_0.Location = new System.Drawing.Point(19, 201);
            this.lblBlenderPosition4_0.Name = "lblBlenderPosition4_0";
            this.lblBlenderPosition4_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition4_0.TabIndex = 44;
            this.lblBlenderPosition4_0.Text = "4.0";
            this.lblBlenderPosition4_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlenderPosition3_0
            // 
            this.lblBlenderPosition3_0.Location = new System.Drawing.Point(19, 161);
            this.lblBlenderPosition3_0.Name = "lblBlenderPosition3_0";
            this.lblBlenderPosition3_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition3_0.TabIndex = 43;
            this.lblBlenderPosition3_0.Text = "3.0";
            this.lblBlenderPosition3_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlenderPosition2_0
            // 
            this.lblBlenderPosition2_0.Location = new System.Drawing.Point(19, 121);
            this.lblBlenderPosition2_0.Name = "lblBlenderPosition2_0";
            this.lblBlenderPosition2_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition2_0.TabIndex = 42;
            this.lblBlenderPosition2_0.Text = "2.0";
            this.lblBlenderPosition2_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBlenderPosition1_0
            // 
            this.lblBlenderPosition1_0.Location = new System.Drawing.Point(19, 81);
            this.lblBlenderPosition1_0.Name = "lblBlenderPosition1_0";
            this.lblBlenderPosition1_0.Size = new System.Drawing.Size(37, 13);
            this.lblBlenderPosition1_0.TabIndex = 41;
            this.lblBlenderPosition1_0.Text = "1.0";
            this.lblBlenderPosition1_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEditProfileBottom
            // 
            this.lblEditProfileBottom.Location = new System.Drawing.Point(-1, 355);
            this.lblEditProfileBottom.Name = "lblEditProfileBottom";
            this.lblEditProfileBottom.Size = new System.Drawing.Size(59, 13);
            this.lblEditProfileBottom.TabIndex = 40;
            this.lblEditProfileBottom.Text = "GROUND";
            this.lblEditProfileBottom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEditProfileTop
            // 
            this.lblEditProfileTop.Location = new System.Drawing.Point(2, 43);
            this.lblEditProfileTop.Name = "lblEditProfileTop";
            this.lblEditProfileTop.Size = new System.Drawing.Size(56, 13);
            this.lblEditProfileTop.TabIndex = 39;
            this.lblEditProfileTop.Text = "HOME";
            this.lblEditProfileTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlScrollEditProfile
            // 
            this.pnlScrollEditProfile.Controls.Add(this.pnlTimeScale);
            this.pnlScrollEditProfile.Controls.Add(this.scrollBarEditGraph);
            this.pnlScrollEditProfile.Controls.Add(this.pnlEditProfile);
            this.pnlScrollEditProfile.Location = new System.Drawing.Point(58, 43);
            this.pnlScrollEditProfile.Name = "pnlScrollEditProfile";
            this.pnlScrollEditProfile.Size = new System.Drawing.Size(510, 344);
            this.pnlScrollEditProfile.TabIndex = 65;
            // 
            // pnlTimeScale
            // 
            this.pnlTimeScale.Controls.Add(this.lblTime90Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime85Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime80Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime75Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime70Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime65Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime60Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime55Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime50Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime20Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime5Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime10Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime15Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime35Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime40Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime25Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime30Sec);
            this.pnlTimeScale.Controls.Add(this.lblTime45Sec);
            this.pnlTimeScale.Location = new System.Drawing.Point(0, 309);
            this.pnlTimeScale.Name = "pnlTimeScale";
            this.pnlTimeScale.Size = new System.Drawing.Size(947, 19);
            this.pnlTimeScale.TabIndex = 50;
            // 
            // lblTime90Sec
            // 
            this.lblTime90Sec.AutoSize = true;
            this.lblTime90Sec.Location = new System.Drawing.Point(891, 3);
            this.lblTime90Sec.Name = "lblTime90Sec";
            this.lblTime90Sec.Size = new System.Drawing.Size(19, 13);
            this.lblTime90Sec.TabIndex = 63;
            this.lblTime90Sec.Text = "90";
            // 
            // lblTime85Sec
            // 
            this.lblTime85Sec.AutoSize = true;
            this.lblTime85Sec.Location = new System.Drawing.Point(841, 3);
            this.lblTime85Sec.Name = "lblTime85Sec";
            this.lblTime85Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime85Sec.TabIndex = 62;
            this.lblTime85Sec.Text = "85.0";
            // 
            // lblTime80Sec
            // 
            this.lblTime80Sec.AutoSize = true;
            this.lblTime80Sec.Location = new System.Drawing.Point(791, 3);
            this.lblTime80Sec.Name = "lblTime80Sec";
            this.lblTime80Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime80Sec.TabIndex = 61;
            this.lblTime80Sec.Text = "80.0";
            // 
            // lblTime75Sec
            // 
            this.lblTime75Sec.AutoSize = true;
            this.lblTime75Sec.Location = new System.Drawing.Point(741, 3);
            this.lblTime75Sec.Name = "lblTime75Sec";
            this.lblTime75Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime75Sec.TabIndex = 60;
            this.lblTime75Sec.Text = "75.0";
            // 
            // lblTime70Sec
            // 
            this.lblTime70Sec.AutoSize = true;
            this.lblTime70Sec.Location = new System.Drawing.Point(691, 3);
            this.lblTime70Sec.Name = "lblTime70Sec";
            this.lblTime70Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime70Sec.TabIndex = 59;
            this.lblTime70Sec.Text = "70.0";
            // 
            // lblTime65Sec
            // 
            this.lblTime65Sec.AutoSize = true;
            this.lblTime65Sec.Location = new System.Drawing.Point(641, 3);
            this.lblTime65Sec.Name = "lblTime65Sec";
            this.lblTime65Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime65Sec.TabIndex = 58;
            this.lblTime65Sec.Text = "65.0";
            // 
            // lblTime60Sec
            // 
            this.lblTime60Sec.AutoSize = true;
            this.lblTime60Sec.Location = new System.Drawing.Point(591, 3);
            this.lblTime60Sec.Name = "lblTime60Sec";
            this.lblTime60Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime60Sec.TabIndex = 57;
            this.lblTime60Sec.Text = "60.0";
            // 
            // lblTime55Sec
            // 
            this.lblTime55Sec.AutoSize = true;
            this.lblTime55Sec.Location = new System.Drawing.Point(541, 3);
            this.lblTime55Sec.Name = "lblTime55Sec";
            this.lblTime55Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime55Sec.TabIndex = 56;
            this.lblTime55Sec.Text = "55.0";
            // 
            // lblTime50Sec
            // 
            this.lblTime50Sec.AutoSize = true;
            this.lblTime50Sec.Location = new System.Drawing.Point(491, 3);
            this.lblTime50Sec.Name = "lblTime50Sec";
            this.lblTime50Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime50Sec.TabIndex = 55;
            this.lblTime50Sec.Text = "50.0";
            // 
            // lblTime20Sec
            // 
            this.lblTime20Sec.AutoSize = true;
            this.lblTime20Sec.Location = new System.Drawing.Point(191, 3);
            this.lblTime20Sec.Name = "lblTime20Sec";
            this.lblTime20Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime20Sec.TabIndex = 51;
            this.lblTime20Sec.Text = "20.0";
            // 
            // lblTime5Sec
            // 
            this.lblTime5Sec.AutoSize = true;
            this.lblTime5Sec.Location = new System.Drawing.Point(44, 3);
            this.lblTime5Sec.Name = "lblTime5Sec";
            this.lblTime5Sec.Size = new System.Drawing.Size(22, 13);
            this.lblTime5Sec.TabIndex = 46;
            this.lblTime5Sec.Text = "5.0";
            // 
            // lblTime10Sec
            // 
            this.lblTime10Sec.AutoSize = true;
            this.lblTime10Sec.Location = new System.Drawing.Point(91, 3);
            this.lblTime10Sec.Name = "lblTime10Sec";
            this.lblTime10Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime10Sec.TabIndex = 53;
            this.lblTime10Sec.Text = "10.0";
            // 
            // lblTime15Sec
            // 
            this.lblTime15Sec.AutoSize = true;
            this.lblTime15Sec.Location = new System.Drawing.Point(141, 3);
            this.lblTime15Sec.Name = "lblTime15Sec";
            this.lblTime15Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime15Sec.TabIndex = 52;
            this.lblTime15Sec.Text = "15.0";
            // 
            // lblTime35Sec
            // 
            this.lblTime35Sec.AutoSize = true;
            this.lblTime35Sec.Location = new System.Drawing.Point(341, 3);
            this.lblTime35Sec.Name = "lblTime35Sec";
            this.lblTime35Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime35Sec.TabIndex = 48;
            this.lblTime35Sec.Text = "35.0";
            // 
            // lblTime40Sec
            // 
            this.lblTime40Sec.AutoSize = true;
            this.lblTime40Sec.Location = new System.Drawing.Point(391, 3);
            this.lblTime40Sec.Name = "lblTime40Sec";
            this.lblTime40Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime40Sec.TabIndex = 54;
            this.lblTime40Sec.Text = "40.0";
            // 
            // lblTime25Sec
            // 
            this.lblTime25Sec.AutoSize = true;
            this.lblTime25Sec.Location = new System.Drawing.Point(241, 3);
            this.lblTime25Sec.Name = "lblTime25Sec";
            this.lblTime25Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime25Sec.TabIndex = 50;
            this.lblTime25Sec.Text = "25.0";
            // 
            // lblTime30Sec
            // 
            this.lblTime30Sec.AutoSize = true;
            this.lblTime30Sec.Location = new System.Drawing.Point(291, 3);
            this.lblTime30Sec.Name = "lblTime30Sec";
            this.lblTime30Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime30Sec.TabIndex = 49;
            this.lblTime30Sec.Text = "30.0";
            // 
            // lblTime45Sec
            // 
            this.lblTime45Sec.AutoSize = true;
            this.lblTime45Sec.Location = new System.Drawing.Point(441, 3);
            this.lblTime45Sec.Name = "lblTime45Sec";
            this.lblTime45Sec.Size = new System.Drawing.Size(28, 13);
            this.lblTime45Sec.TabIndex = 47;
            this.lblTime45Sec.Text = "45.0";
            // 
            // scrollBarEditGraph
            // 
            this.scrollBarEditGraph.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.scrollBarEditGraph.Location = new System.Drawing.Point(0, 327);
            this.scrollBarEditGraph.Maximum = 410;
            this.scrollBarEditGraph.Name = "scrollBarEditGraph";
            this.scrollBarEditGraph.Size = new System.Drawing.Size(510, 17);
            this.scrollBarEditGraph.SmallChange = 5;
            this.scrollBarEditGraph.TabIndex = 50;
            this.scrollBarEditGraph.ValueChanged += new System.EventHandler(this.scrollBarEditGraph_ValueChanged);
            // 
            // pnlEditProfile
            // 
            this.pnlEditProfile.BackColor = System.Drawing.Color.White;
            this.pnlEditProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlEditProfile.Location = new System.Drawing.Point(0, 0);
            this.pnlEditProfile.Name = "pnlEditProfile";
            this.pnlEditProfile.Size = new System.Drawing.Size(910, 310);
            this.pnlEditProfile.TabIndex = 2;
            this.pnlEditProfile.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEditProfile_Paint);
            this.pnlEditProfile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlEditProfile_MouseClick);
            // 
            // dgvProfileSteps
            // 
            this.dgvProfileSteps.AllowUserToAddRows = false;
            this.dgvProfileSteps.AllowUserToDeleteRows = false;
            this.dgvProfileSteps.AllowUserToResizeColumns = false;
            this.dgvProfileSteps.AllowUserToResizeRows = false;
            this.dgvProfileSteps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProfileSteps.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProfileSteps.ColumnHeadersHeight = 31;
            this.dgvProfileSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProfileSteps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnStepIndex,
            this.columnPosition,
            this.columnPeriod,
            this.columnSpeed,
            this.columnAccumulated});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProfileSteps.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProfileSteps.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProfileSteps.EnableHeadersVisualStyles = false;
            this.dgvProfileSteps.Location = new System.Drawing.Point(12, 89);
            this.dgvProfileSteps.MultiSelect = false;
            this.dgvProfileSteps.Name = "dgvProfileSteps";
            this.dgvProfileSteps.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProfileSteps.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvProfileSteps.RowHeadersVisible = false;
            this.dgvProfileSteps.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvProfileSteps.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvProfileSteps.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvProfileSteps.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProfileSteps.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProfileSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvProfileSteps.ShowCellErrors = false;
            this.dgvProfileSteps.ShowCellToolTips = false;
            this.dgvProfileSteps.ShowEditingIcon = false;
            this.dgvProfileSteps.ShowRowErrors = false;
            this.dgvProfileSteps.Size = new System.Drawing.Size(317, 231);
            this.dgvProfileSteps.TabIndex = 45;
            this.dgvProfileSteps.TabStop = false;
            this.dgvProfileSteps.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvProfileSteps_Scroll);
            this.dgvProfileSteps.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProfileSteps_CellMouseClick);
            this.dgvProfileSteps.SelectionChanged += new System.EventHandler(this.dgvProfileSteps_SelectionChanged);
            // 
            // columnStepIndex
            // 
            this.columnStepIndex.HeaderText = "";
            this.columnStepIndex.Name = "columnStepIndex";
            this.columnStepIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnStepIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnStepIndex.Width = 32;
            // 
            // columnPosition
            // 
            this.columnPosition.HeaderText = "Position";
            this.columnPosition.Name = "columnPosition";
            this.columnPosition.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnPosition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnPosition.Width = 64;
            // 
            // columnPeriod
            // 
            this.columnPeriod.HeaderText = "Period";
            this.columnPeriod.Name = "columnPeriod";
            this.columnPeriod.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnPeriod.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnPeriod.Width = 64;
            // 
            // columnSpeed
            // 
            this.columnSpeed.HeaderText = "Speed";
            this.columnSpeed.Name = "columnSpeed";
            this.columnSpeed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnSpeed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnSpeed.Width = 64;
            // 
            // columnAccumulated
            // 
            this.columnAccumulated.HeaderText = "Accumulated Time";
            this.columnAccumulated.Name = "columnAccumulated";
            this.columnAccumulated.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnAccumulated.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnAccumulated.Width = 72;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(64, 13);
            this.lblName.TabIndex = 39;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProfileName
            // 
            this.txtProfileName.Location = new System.Drawing.Point(82, 12);
            this.txtProfileName.MaxLength = 20;
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(134, 20);
            this.txtProfileName.TabIndex = 0;
            this.txtProfileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(492, 441);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 28);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Save";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(411, 441);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // lblCupName
            // 
            this.lblCupName.Location = new System.Drawing.Point(12, 40);
            this.lblCupName.Name = "lblCupName";
            this.lblCupName.Size = new System.Drawing.Size(64, 13);
            this.lblCupName.TabIndex = 43;
            this.lblCupName.Text = "Cup Name";
            this.lblCupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCupName
            // 
            this.txtCupName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCupName.Location = new System.Drawing.Point(82, 36);
            this.txtCupName.Name = "txtCupName";
            this.txtCupName.Size = new System.Drawing.Size(134, 20);
            this.txtCupName.TabIndex = 44;
            this.txtCupName.Text = "Cup 1";
            this.txtCupName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSaveTemplate
            // 
            this.btnSaveTemplate.Location = new System.Drawing.Point(83, 43);
            this.btnSaveTemplate.Name = "btnSaveTemplate";
            this.btnSaveTemplate.Size = new System.Drawing.Size(71, 25);
            this.btnSaveTemplate.TabIndex = 46;
            this.btnSaveTemplate.Text = "Save";
            this.btnSaveTemplate.UseVisualStyleBackColor = false;
            this.btnSaveTemplate.Click += new System.EventHandler(this.btnSaveTemplate_Click);
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.Location = new System.Drawing.Point(6, 43);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.Size = new System.Drawing.Size(71, 25);
            this.btnLoadTemplate.TabIndex = 47;
            this.btnLoadTemplate.Text = "Load";
            this.btnLoadTemplate.UseVisualStyleBackColor = false;
            this.btnLoadTemplate.Click += new System.EventHandler(this.btnLoadTemplate_Click);
            // 
            // menuEditSpeed
            // 
            this.menuEditSpeed.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSpeed0,
            this.menuItemSpeed10,
            this.menuItemSpeed20,
            this.menuItemSpeed30,
            this.menuItemSpeed40,
            this.menuItemSpeed50,
            this.menuItemSpeed60,
            this.menuItemSpeed70,
            this.menuItemSpeed80,
            this.menuItemSpeed90,
            this.menuItemSpeed100});
            this.menuEditSpeed.Name = "contextMenuStrip1";
            this.menuEditSpeed.Size = new System.Drawing.Size(103, 246);
            this.menuEditSpeed.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.menuEditSpeed_Closed);
            this.menuEditSpeed.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuEditSpeed_ItemClicked);
            // 
            // menuItemSpeed0
            // 
            this.menuItemSpeed0.Name = "menuItemSpeed0";
            this.menuItemSpeed0.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed0.Text = "0%";
            // 
            // menuItemSpeed10
            // 
            this.menuItemSpeed10.Name = "menuItemSpeed10";
            this.menuItemSpeed10.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed10.Text = "10%";
            this.menuItemSpeed10.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // menuItemSpeed20
            // 
            this.menuItemSpeed20.Name = "menuItemSpeed20";
            this.menuItemSpeed20.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed20.Text = "20%";
            // 
            // menuItemSpeed30
            // 
            this.menuItemSpeed30.Name = "menuItemSpeed30";
            this.menuItemSpeed30.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed30.Text = "30%";
            // 
            // menuItemSpeed40
            // 
            this.menuItemSpeed40.Name = "menuItemSpeed40";
            this.menuItemSpeed40.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed40.Text = "40%";
            // 
            // menuItemSpeed50
            // 
            this.menuItemSpeed50.Name = "menuItemSpeed50";
            this.menuItemSpeed50.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed50.Text = "50%";
            // 
            // menuItemSpeed60
            // 
            this.menuItemSpeed60.Name = "menuItemSpeed60";
            this.menuItemSpeed60.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed60.Text = "60%";
            // 
            // menuItemSpeed70
            // 
            this.menuItemSpeed70.Name = "menuItemSpeed70";
            this.menuItemSpeed70.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed70.Text = "70%";
            // 
            // menuItemSpeed80
            // 
            this.menuItemSpeed80.Name = "menuItemSpeed80";
            this.menuItemSpeed80.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed80.Text = "80%";
            // 
            // menuItemSpeed90
            // 
            this.menuItemSpeed90.Name = "menuItemSpeed90";
            this.menuItemSpeed90.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed90.Text = "90%";
            // 
            // menuItemSpeed100
            // 
            this.menuItemSpeed100.Name = "menuItemSpeed100";
            this.menuItemSpeed100.Size = new System.Drawing.Size(102, 22);
            this.menuItemSpeed100.Text = "100%";
            // 
            // btnSaveTemplateAs
            // 
            this.btnSaveTemplateAs.Location = new System.Drawing.Point(160, 43);
            this.btnSaveTemplateAs.Name = "btnSaveTemplateAs";
            this.btnSaveTemplateAs.Size = new System.Drawing.Size(74, 25);
            this.btnSaveTemplateAs.TabIndex = 48;
            this.btnSaveTemplateAs.Text = "Save As";
            this.btnSaveTemplateAs.UseVisualStyleBackColor = false;
            this.btnSaveTemplateAs.Click += new System.EventHandler(this.btnSaveTemplateAs_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblTemplateName);
            this.groupBox1.Controls.Add(this.txtTemplateName);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnLoadTemplate);
            this.groupBox1.Controls.Add(this.btnSaveTemplateAs);
            this.groupBox1.Controls.Add(this.btnSaveTemplate);
            this.groupBox1.Location = new System.Drawing.Point(12, 333);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 105);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Template";
            // 
            // lblTemplateName
            // 
            this.lblTemplateName.Location = new System.Drawing.Point(70, 20);
            this.lblTemplateName.Name = "lblTemplateName";
            this.lblTemplateName.Size = new System.Drawing.Size(106, 13);
            this.lblTemplateName.TabIndex = 50;
            this.lblTemplateName.Text = "Template Name";
            this.lblTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemplateName.Location = new System.Drawing.Point(182, 16);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(129, 20);
            this.txtTemplateName.TabIndex = 50;
            this.txtTemplateName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(6, 74);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 25);
            this.btnDelete.TabIndex = 49;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // menuInsertStep
            // 
            this.menuInsertStep.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemInsertStep,
            this.deleteStepToolStripMenuItem});
            this.menuInsertStep.Name = "contextMenuStrip1";
            this.menuInsertStep.Size = new System.Drawing.Size(157, 48);
            this.menuInsertStep.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuInsertStep_ItemClicked);
            // 
            // menuItemInsertStep
            // 
            this.menuItemInsertStep.Name = "menuItemInsertStep";
            this.menuItemInsertStep.Size = new System.Drawing.Size(156, 22);
            this.menuItemInsertStep.Text = "Insert New Step";
            // 
            // deleteStepToolStripMenuItem
            // 
            this.deleteStepToolStripMenuItem.Name = "deleteStepToolStripMenuItem";
            this.deleteStepToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.deleteStepToolStripMenuItem.Text = "Delete Step";
            // 
            // ES_frmVisualProfileEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(979, 481);
            this.Controls.Add(this.txtCupName);
            this.Controls.Add(this.lblCupName);
            this.Controls.Add(this.txtProfileName);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.nudStepsCount);
            this.Controls.Add(this.lblStepsCount);
            this.Controls.Add(this.nudEditValue);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnlGraphView);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvProfileSteps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ES_frmVisualProfileEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Edit Profile";
            ((System.ComponentModel.ISupportInitialize)(this.nudStepsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEditValue)).EndInit();
            this.pnlGraphView.ResumeLayout(false);
            this.pnlScrollEditProfile.ResumeLayout(false);
            this.pnlTimeScale.ResumeLayout(false);
            this.pnlTimeScale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfileSteps)).EndInit();
            this.menuEditSpeed.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.menuInsertStep.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStepsCount;
        private System.Windows.Forms.NumericUpDown nudStepsCount;
        private System.Windows.Forms.NumericUpDown nudEditValue;
        private System.Windows.Forms.Panel pnlGraphView;
        private System.Windows.Forms.Label lblEditProfileTop;
        private System.Windows.Forms.Label lblEditProfileBottom;
        private System.Windows.Forms.Label lblBlenderPosition5_0;
        private System.Windows.Forms.Label lblBlenderPosition4_0;
        private System.Windows.Forms.Label lblBlenderPosition3_0;
        private System.Windows.Forms.Label lblBlenderPosition2_0;
        private System.Windows.Forms.Label lblBlenderPosition1_0;
        private System.Windows.Forms.Label lblCarriageVerticalMotion;
        private System.Windows.Forms.Label lblTime5Sec;
        private System.Windows.Forms.Label lblTime40Sec;
        private System.Windows.Forms.Label lblTime10Sec;
        private System.Windows.Forms.Label lblTime15Sec;
        private System.Windows.Forms.Label lblTime20Sec;
        private System.Windows.Forms.Label lblTime25Sec;
        private System.Windows.Forms.Label lblTime30Sec;
        private System.Windows.Forms.Label lblTime35Sec;
        private System.Windows.Forms.Label lblTime45Sec;
        private FlickerFreePanel pnlEditProfile;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.Label lblExecutionTimeScale;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCupName;
        private System.Windows.Forms.Label txtCupName;
        private System.Windows.Forms.DataGridView dgvProfileSteps;
        private System.Windows.Forms.Label lblCupPosition3_0;
        private System.Windows.Forms.Label lblCupPosition4_0;
        private System.Windows.Forms.Label lblCupPosition5_0;
        private System.Windows.Forms.Label lblCupPosition6_0;
        private System.Windows.Forms.Label lblCupPosition7_0;
        private System.Windows.Forms.Button btnSaveTemplate;
        private System.Windows.Forms.Button btnLoadTemplate;
        private System.Windows.Forms.ContextMenuStrip menuEditSpeed;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed10;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed20;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed30;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed40;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed50;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed60;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed70;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed80;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed90;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed100;
        private System.Windows.Forms.Button btnSaveTemplateAs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblTemplateName;
        private System.Windows.Forms.Label txtTemplateName;
        private System.Windows.Forms.ContextMenuStrip menuInsertStep;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertStep;
        private System.Windows.Forms.Label lblBlenderPosition7_0;
        private System.Windows.Forms.Label lblBlenderPosition6_0;
        private System.Windows.Forms.Label lblCupPosition1_0;
        private System.Windows.Forms.Label lblCupPosition2_0;
        private System.Windows.Forms.ToolStripMenuItem menuItemSpeed0;
        private System.Windows.Forms.HScrollBar scrollBarEditGraph;
        private System.Windows.Forms.Panel pnlScrollEditProfile;
        private System.Windows.Forms.Panel pnlTimeScale;
        private System.Windows.Forms.Label lblTime50Sec;
        private System.Windows.Forms.Label lblTime80Sec;
        private System.Windows.Forms.Label lblTime75Sec;
        private System.Windows.Forms.Label lblTime70Sec;
        private System.Windows.Forms.Label lblTime65Sec;
        private System.Windows.Forms.Label lblTime60Sec;
        private System.Windows.Forms.Label lblTime55Sec;
        private System.Windows.Forms.Label lblTime90Sec;
        private System.Windows.Forms.Label lblTime85Sec;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStepIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPeriod;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAccumulated;
        private System.Windows.Forms.ToolStripMenuItem deleteStepToolStripMenuItem;
    }
}
