/*
 * A modal Windows Forms dialog edits one product record in a shared menu file. It can edit an
 * existing product, copy the settings of another product into a new one, or start a blank product.
 * The constructor builds the controls, then fills them from the menu file according to the mode.
 * When the user clicks Save, the button handler runs the validation and confirmation prompts and
 * writes the fields back into the menu file's products table. When an existing product gets a new
 * part number, the handler also rewrites the mix lists and day-part tables that referred to the
 * old one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AllaRel
{
    /// <summary>
    /// The form closes with OK only after a successful save; Cancel or Escape closes it with Cancel
    /// through btnCancel and CancelButton, without writing anything.
    /// </summary>
    public class frmEditProduct : Form 
    {
        private Button btnCancel;
        private Button btnAccept;
        private Label lblName;
        private Label lblHoldTime;
        private Label lblWarningTime;
        private Label lblHoldTemp;
        private Label lblLidType;
        private Label lblBottonType;
        private Label lblPanSize;
        private TextBox txtName;
        private DateTimePicker dtpHoldTime;
        private NumericUpDown nudHoldTemp;
        private ComboBox comboLidType;
        private ComboBox comboBottonType;
        private ComboBox comboPanSize;
        private NumericUpDown nudProdTemp;
        private Label lblProdTemp;
        private DateTimePicker dtpWarningTime;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The menu file whose products and dayParts tables the dialog reads in initialize and
        /// writes in saveProduct.
        /// </summary>
        private SOLROVO_MenuFile menuFile_m;
        /// <summary>
        /// Index in menuFile_m.products of the entry being edited. It is -1 in creation and
        /// duplicate mode until saveProduct appends the new entry.
        /// </summary>
        private int productIndex_m;
        private Label lblPartNumber;
        private NumericUpDown nudPartNumber;
        private NumericUpDown nudFanSpeed;
        private Label lblFanSpeed;
        /// <summary>
        /// Id of the product being edited, clamped to 255, or 0 in creation and duplicate mode.
        /// saveProduct uses a value above 0 to run the edit-only warnings and 0 to append a new
        /// entry.
        /// </summary>
        private int productId_m;
        
        /// <summary>
        /// A nonzero id opens that product for editing. Otherwise a nonzero duplicateId copies that
        /// product's settings into a new entry, and when both are 0 the form starts a blank
        /// product.
        /// </summary>
        public frmEditProduct(int id, int duplicateId, SOLROVO_MenuFile menuFile)
        {
            // If initialisation throws (for example, a stored value outside a picker's range), the
            // half-built form is disposed before the exception is rethrown, so the caller never
            // receives a form.
            try
            {
                InitializeComponent();  // Call automatically added by the
                // Designer view.  Leave in place above the call to initialize().

                menuFile_m = menuFile;
                // menuFile_m must be assigned before this call because initialize reads its config
                // and products.
                this.initialize(id, duplicateId);
            }
            catch
            {
                this.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Builds the layout only. The temperature ranges and default values set here are replaced
        /// in initialize. nudFanSpeed keeps the NumericUpDown defaults of 0 to 100 and steps by 10.
        /// btnAccept has no DialogResult of its own, so the form closes on Save only when
        /// btnAccept_Click sets one.
        /// </summary>
        private void InitializeComponent()  // Code initiatizes a form window
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditProduct));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHoldTime = new System.Windows.Forms.Label();
            this.lblWarningTime = new System.Windows.Forms.Label();
            this.lblHoldTemp = new System.Windows.Forms.Label();
            this.lblLidType = new System.Windows.Forms.Label();
            this.lblBottonType = new System.Windows.Forms.Label();
            this.lblPanSize = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.dtpHoldTime = new System.Windows.Forms.DateTimePicker();
            this.nudHoldTemp = new System.Windows.Forms.NumericUpDown();
            this.comboLidType = new System.Windows.Forms.ComboBox();
            this.comboBottonType = new System.Windows.Forms.ComboBox();
            this.comboPanSize = new System.Windows.Forms.ComboBox();
            this.nudProdTemp = new System.Windows.Forms.NumericUpDown();
            this.lblProdTemp = new System.Windows.Forms.Label();
            this.dtpWarningTime = new System.Windows.Forms.DateTimePicker();
            this.lblPartNumber = new System.Windows.Forms.Label();
            this.nudPartNumber = new System.Windows.Forms.NumericUpDown();
            this.nudFanSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblFanSpeed = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProdTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFanSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(46, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.SystemColors.Control;
            this.btnAccept.Location = new System.Drawing.Point(146, 291);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(94, 23);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "Save";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 35);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(111, 17);
            this.lblName.TabIndex = 12;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHoldTime
            // 
            this.lblHoldTime.Location = new System.Drawing.Point(12, 60);
            this.lblHoldTime.Name = "lblHoldTime";
            this.lblHoldTime.Size = new System.Drawing.Size(111, 20);
            this.lblHoldTime.TabIndex = 13;
            this.lblHoldTime.Text = "Hold Time";
            this.lblHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWarningTime
            // 
            this.lblWarningTime.Location = new System.Drawing.Point(12, 86);
            this.lblWarningTime.Name = "lblWarningTime";
            this.lblWarningTime.Size = new System.Drawing.Size(111, 20);
            this.lblWarningTime.TabIndex = 14;
            this.lblWarningTime.Text = "Warning Time";
            this.lblWarningTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHoldTemp
            // 
            this.lblHoldTemp.Location = new System.Drawing.Point(12, 112);
            this.lblHoldTemp.Name = "lblHoldTemp";
            this.lblHoldTemp.Size = new System.Drawing.Size(111, 20);
            this.lblHoldTemp.TabIndex = 15;
            this.lblHoldTemp.Text = "Hold Temp (°F)";
            this.lblHoldTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLidType
            // 
            this.lblLidType.Location = new System.Drawing.Point(12, 190);
            this.lblLidType.Name = "lblLidType";
            this.lblLidType.Size = new System.Drawing.Size(111, 21);
            this.lblLidType.TabIndex = 16;
            this.lblLidType.Text = "Lid-Type";
            this.lblLidType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBottonType
            // 
            this.lblBottonType.Location = new System.Drawing.Point(12, 217);
            this.lblBottonType.Name = "lblBottonType";
            this.lblBottonType.Size = new System.Drawing.Size(111, 21);
            this.lblBottonType.TabIndex = 17;
            this.lblBottonType.Text = "Bottom-Type";
            this.lblBottonType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPanSize
            // 
            this.lblPanSize.Location = new System.Drawing.Point(12, 244);
            this.lblPanSize.Name = "lblPanSize";
            this.lblPanSize.Size = new System.Drawing.Size(111, 21);
            this.lblPanSize.TabIndex = 18;
            this.lblPanSize.Text = "Pan Size";
            this.lblPanSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(129, 34);
            this.txtName.MaxLength = 32;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(143, 20);
            this.txtName.TabIndex = 0;
            // 
            // dtpHoldTime
            // 
            this.dtpHoldTime.CustomFormat = "HH:mm:ss";
            this.dtpHoldTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHoldTime.Location = new System.Drawing.Point(129, 60);
            this.dtpHoldTime.Name = "dtpHoldTime";
            this.dtpHoldTime.ShowUpDown = true;
            this.dtpHoldTime.Size = new System.Drawing.Size(77, 20);
            this.dtpHoldTime.TabIndex = 1;
            // 
            // nudHoldTemp
            // 
            this.nudHoldTemp.Location = new System.Drawing.Point(129, 112);
            this.nudHoldTemp.Maximum = new decimal(new int[] {
            270,
            0,
            0,
            0});
            this.nudHoldTemp.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudHoldTemp.Name = "nudHoldTemp";
            this.nudHoldTemp.Size = new System.Drawing.Size(77, 20);
            this.nudHoldTemp.TabIndex = 3;
            this.nudHoldTemp.Value = new decimal(new int[] {
            225,
            0,
            0,
            0});
            // 
            // comboLidType
            // 
            this.comboLidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLidType.FormattingEnabled = true;
            this.comboLidType.Items.AddRange(new object[] {
            "None",
            "Solid",
            "Vented"});
            this.comboLidType.Location = new System.Drawing.Point(129, 190);
            this.comboLidType.Name = "comboLidType";
            this.comboLidType.Size = new System.Drawing.Size(108, 21);
            this.comboLidType.TabIndex = 5;
            // 
            // comboBottonType
            // 
            this.comboBottonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBottonType.FormattingEnabled = true;
            this.comboBottonType.Items.AddRange(new object[] {
            "Normal",
            "False"});
            this.comboBottonType.Location = new System.Drawing.Point(129, 217);
            this.comboBottonType.Name = "comboBottonType";
            this.comboBottonType.Size = new System.Drawing.Size(108, 21);
            this.comboBottonType.TabIndex = 6;
            // 
            // comboPanSize
            // 
            this.comboPanSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanSize.FormattingEnabled = true;
            this.comboPanSize.Items.AddRange(new object[] {
            "Small",
            "Large"});
            this.comboPanSize.Location = new System.Drawing.Point(129, 244);
            this.comboPanSize.Name = "comboPanSize";
            this.comboPanSize.Size = new System.Drawing.Size(108, 21);
            this.comboPanSize.TabIndex = 7;
            // 
            // nudProdTemp
            // 
            this.nudProdTemp.Location = new System.Drawing.Point(129, 138);
            this.nudProdTemp.Maximum = new decimal(new int[] {
            270,
            0,
            0,
            0});
            this.nudProdTemp.Minimum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.nudProdTemp.Name = "nudProdTemp";
            this.nudProdTemp.Size = new System.Drawing.Size(77, 20);
            this.nudProdTemp.TabIndex = 4;
            this.nudProdTemp.Value = new decimal(new int[] {
            225,
            0,
            0,
            0});
            // 
            // lblProdTemp
            // 
            this.lblProdTemp.Location = new System.Drawing.Point(12, 138);
            this.lblProdTemp.Name = "lblProdTemp";
            this.lblProdTemp.Size = new System.Drawing.Size(111, 20);
            this.lblProdTemp.TabIndex = 25;
            this.lblProdTemp.Text = "Prod Temp (°F)";
            this.lblProdTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpWarningTime
            // 
            this.dtpWarningTime.CustomFormat = "HH:mm:ss";
            this.dtpWarningTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWarningTime.Location = new System.Drawing.Point(129, 86);
            this.dtpWarningTime.Name = "dtpWarningTime";
            this.dtpWarningTime.ShowUpDown = true;
            this.dtpWarningTime.Size = new System.Drawing.Size(77, 20);
            this.dtpWarningTime.TabIndex = 2;
            // 
            // lblPartNumber
            // 
            this.lblPartNumber.Location = new System.Drawing.Point(12, 8);
            this.lblPartNumber.Name = "lblPartNumber";
            this.lblPartNumber.Size = new System.Drawing.Size(111, 20);
            this.lblPartNumber.TabIndex = 27;
            this.lblPartNumber.Text = "Id";
            this.lblPartNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudPartNumber
            // 
            this.nudPartNumber.Location = new System.Drawing.Point(129, 8);
            this.nudPartNumber.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudPartNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPartNumber.Name = "nudPartNumber";
            this.nudPartNumber.Size = new System.Drawing.Size(77, 20);
            this.nudPartNumber.TabIndex = 28;
            this.nudPartNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudFanSpeed
            // 
            this.nudFanSpeed.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFanSpeed.Location = new System.Drawing.Point(129, 164);
            this.nudFanSpeed.Name = "nudFanSpeed";
            this.nudFanSpeed.Size = new System.Drawing.Size(77, 20);
            this.nudFanSpeed.TabIndex = 29;
            this.nudFanSpeed.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblFanSpeed
            // 
            this.lblFanSpeed.Location = new System.Drawing.Point(12, 164);
            this.lblFanSpeed.Name = "lblFanSpeed";
            this.lblFanSpeed.Size = new System.Drawing.Size(111, 20);
            this.lblFanSpeed.TabIndex = 30;
            this.lblFanSpeed.Text = "Fan Speed (%)";
            this.lblFanSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmEditProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 326);
            this.Controls.Add(this.nudFanSpeed);
            this.Controls.Add(this.lblFanSpeed);
            this.Controls.Add(this.nudPartNumber);
            this.Controls.Add(this.lblPartNumber);
            this.Controls.Add(this.dtpWarningTime);
            this.Controls.Add(this.nudProdTemp);
            this.Controls.Add(this.lblProdTemp);
            this.Controls.Add(this.comboPanSize);
            this.Controls.Add(this.comboBottonType);
            this.Controls.Add(this.comboLidType);
            this.Controls.Add(this.nudHoldTemp);
            this.Controls.Add(this.dtpHoldTime);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPanSize);
            this.Controls.Add(this.lblBottonType);
            this.Controls.Add(this.lblLidType);
            this.Controls.Add(this.lblHoldTemp);
            this.Controls.Add(this.lblWarningTime);
            this.Controls.Add(this.lblHoldTime);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAccept);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditProduct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Product";
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProdTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFanSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Fills the controls in one of three modes chosen by the arguments. Each stored value goes
        /// through a range check or a conversion, because assigning an out-of-range Value or
        /// SelectedIndex throws, and the constructor turns that throw into a disposed form.
        /// </summary>
        private void initialize(int productId, int duplicateId)
        {
            // These limits and start values replace the designer's range of 90 to 270 and its
            // defaults of 225 and 100. They must be set before any stored value is checked against
            // Minimum and Maximum below.
            int maxTemp = 260;
            int minTemp = 90;
            int initTemp = 120;
            int initFanSpeed = 0;

            nudHoldTemp.Maximum = (decimal) maxTemp;
            nudHoldTemp.Minimum = (decimal) minTemp;
            nudProdTemp.Maximum = (decimal) maxTemp;
            nudProdTemp.Minimum = (decimal) minTemp;

            // Replaces the designer's two pan-size entries. Each branch below sets SelectedIndex
            // afterwards.
            comboPanSize.Items.Clear();
            // Only system configs 10 and 12 offer a third pan size. panSize is stored one-based: 1
            // is Small, 2 is Large and 3 is X Large, so the combo index is panSize - 1.
            if (10 == menuFile_m.config.systemConfig || 12 == menuFile_m.config.systemConfig) {
                comboPanSize.Items.Add( "Small" );
                comboPanSize.Items.Add( "Large" );
                comboPanSize.Items.Add( "X Large" );
            } else {
                comboPanSize.Items.Add( "Small" );
                comboPanSize.Items.Add( "Large" );
            }

            if (productId != 0) 			// One product selected, edit mode
            {
                productId_m = productId;
                // nudPartNumber accepts at most 255, and assigning a larger Value would throw. The
                // product lookup below still uses the unclamped productId.
                if (productId_m > 255) {
                    productId_m = 255;
                }
                // The part number picker starts at the current id. saveProduct stores whatever the
                // user leaves here as the product's id, so the product can be renumbered.
                this.nudPartNumber.Value = Convert.ToDecimal( productId_m );

                // Kept in productIndex_m so that saveProduct overwrites this entry in place.
                productIndex_m = Module1.MenuFile_getProductGroupIndex( productId, menuFile_m );

                txtName.Text = menuFile_m.products[productIndex_m].name;
                // The stored times are converted for display in the HH:mm:ss up-down pickers.
                // saveProduct converts them back with Utility_getTimeSeconds.
                dtpHoldTime.Value = Module1.Utility_getTimeValue( menuFile_m.products[productIndex_m].holdTime );
                dtpWarningTime.Value = Module1.Utility_getTimeValue( menuFile_m.products[productIndex_m].warnTime );
                // Assigning a NumericUpDown a Value outside its range throws. A stored temperature
                // outside 90 to 260 is therefore shown as the minimum, e.g. a stored 265 appears
                // as 90 and is saved as 90 if accepted.
                if (menuFile_m.products[productIndex_m].holdTemp >= (int)nudHoldTemp.Minimum &&
                    menuFile_m.products[productIndex_m].holdTemp <= (int)nudHoldTemp.Maximum)
                {
                    nudHoldTemp.Value = (decimal) menuFile_m.products[productIndex_m].holdTemp;
                }
                else
                {
                    nudHoldTemp.Value = nudHoldTemp.Minimum;
                }
                if (menuFile_m.products[productIndex_m].prodTemp >= (int)nudProdTemp.Minimum &&
                    menuFile_m.products[productIndex_m].prodTemp <= (int)nudProdTemp.Maximum)
                {
                    nudProdTemp.Value = (decimal) menuFile_m.products[productIndex_m].prodTemp;
                }
                else
                {
                    nudProdTemp.Value = nudProdTemp.Minimum;
                }
                // Only the upper bound is checked; a fan speed above Maximum (100 by default) is
                // shown as Minimum (0).
                if( (int)menuFile_m.products[productIndex_m].fanSpeed <= (int)nudFanSpeed.Maximum ) {
                    nudFanSpeed.Value = (decimal)(int)menuFile_m.products[productIndex_m].fanSpeed;
                } else {
                    nudFanSpeed.Value = nudFanSpeed.Minimum;
                }
                // lid and bottom are used directly as combo indices: lid 0 is None, 1 Solid and 2
                // Vented; bottom 0 is Normal and 1 False. A stored value past the last item makes
                // SelectedIndex throw.
                comboLidType.SelectedIndex = (int) menuFile_m.products[productIndex_m].lid;
                comboBottonType.SelectedIndex = (int) menuFile_m.products[productIndex_m].bottom;
                // For example, a stored panSize of 2 selects index 1, Large. A stored 3 only has a
                // matching item on configs 10 and 12.
                comboPanSize.SelectedIndex = (int) menuFile_m.products[productIndex_m].panSize - 1;
            }
            else if (duplicateId != 0)
            {
                // productIndex_m of -1 and productId_m of 0 tell saveProduct to append a new entry
                // rather than overwrite one.
                productIndex_m = -1;		// New group, creation mode
                productId_m = 0;

                // A duplicate copies every setting from the source product but gets a fresh id, so
                // the duplicate check in saveProduct passes by default.
                this.nudPartNumber.Value = Convert.ToDecimal( Module1.MenuFile_getNewProductId( menuFile_m ) );

                // The source index stays local, so productIndex_m remains -1 and the source entry
                // is never overwritten.
                int index = Module1.MenuFile_getProductGroupIndex( duplicateId, menuFile_m );

                txtName.Text = menuFile_m.products[index].name;
                dtpHoldTime.Value = Module1.Utility_getTimeValue( menuFile_m.products[index].holdTime );
                dtpWarningTime.Value = Module1.Utility_getTimeValue( menuFile_m.products[index].warnTime );
                if (menuFile_m.products[index].holdTemp >= (int)nudHoldTemp.Minimum &&
                    menuFile_m.products[index].holdTemp <= (int)nudHoldTemp.Maximum)
                {
                    nudHoldTemp.Value = (decimal) menuFile_m.products[index].holdTemp;
                }
                else
                {
                    nudHoldTemp.Value = nudHoldTemp.Minimum;
                }
                if (menuFile_m.products[index].prodTemp >= (int)nudProdTemp.Minimum &&
                    menuFile_m.products[index].prodTemp <= (int)nudProdTemp.Maximum)
                {
                    nudProdTemp.Value = (decimal) menuFile_m.products[index].prodTemp;
                }
                else
                {
                    nudProdTemp.Value = nudProdTemp.Minimum;
                }
                if( (int)menuFile_m.products[index].fanSpeed <= (int)nudFanSpeed.Maximum ) {
                    nudFanSpeed.Value = (decimal)(int)menuFile_m.products[index].fanSpeed;
                } else {
                    nudFanSpeed.Value = nudFanSpeed.Minimum;
                }
                comboLidType.SelectedIndex = (int) menuFile_m.products[index].lid;
                comboBottonType.SelectedIndex = (int) menuFile_m.products[index].bottom;
                comboPanSize.SelectedIndex = (int) menuFile_m.products[index].panSize - 1;
            }
            else
            {       // New product

                productIndex_m = -1;		// New group, creation mode
                productId_m = 0;

                // A blank product also gets a fresh id from the menu file, so it starts out
                // unique.
                this.nudPartNumber.Value = Convert.ToDecimal( Module1.MenuFile_getNewProductId( menuFile_m ) );

                txtName.Text = "";
                // These values are in the same unit that Utility_getTimeSeconds returns and that
                // holdTime and warnTime store.
                dtpHoldTime.Value = Module1.Utility_getTimeValue( 1800u );
                dtpWarningTime.Value = Module1.Utility_getTimeValue( 300u );

                // Both temperatures start at 120, inside the 90 to 260 range set above, and the
                // fan starts at 0.
                nudHoldTemp.Value = (decimal) initTemp;
                nudProdTemp.Value = (decimal) initTemp;
                nudFanSpeed.Value = (decimal) initFanSpeed;
                // Each combo starts on its first item: None, Normal and Small.
                comboLidType.SelectedIndex = 0;
                comboBottonType.SelectedIndex = 0;
                comboPanSize.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns false to keep the dialog open. Every check and confirmation comes before the
        /// first write to menuFile_m, so a refusal leaves the menu unchanged.
        /// </summary>
        private bool saveProduct()
        {
            int dayPartProductsCount = 0;
            SOLROVO_DayPart dayPart = null;

            // Only an empty name is refused; a name of spaces passes. txtName.MaxLength caps names
            // at 32 characters.
            if (txtName.Text.Length == 0)
            {
                MessageBox.Show("Product name is empty!");
                return false;
            }

            // The picker limits this to 1 through 255, so a part number of 0 can never be saved.
            uint partNumber = Convert.ToUInt32( this.nudPartNumber.Value );
            // The product's own slot is skipped so that keeping its id is not reported as a
            // duplicate. In creation mode productIndex_m is -1, so every product is compared.
            for( int productCount=0; productCount<menuFile_m.productsCount; productCount++) {
                if( productCount == productIndex_m )
                    continue;
                if( partNumber == menuFile_m.products[productCount].id ) {
 		            MessageBox.Show( "Part number is duplicated!" );
 		            return false;
               }
            }

            // The warnings below apply only when editing an existing product.
            if (productId_m > 0)
            {
                // Check if product has been removed from group(s)
                if( ((comboPanSize.SelectedIndex + 1) != menuFile_m.products[productIndex_m].panSize) 
                  || (Convert.ToUInt32(nudHoldTemp.Value) != menuFile_m.products[productIndex_m].holdTemp) // ...or hold temp has been changed
                  || (comboLidType.SelectedIndex != menuFile_m.products[productIndex_m].lid))			// ...or lid type has been changed
                {
                    // Stops the scan after the first mix containing the product, so the user is
                    // asked once, however many mixes hold it.
                    bool groupConfirmed = false;
                    // Reached when pan size, hold temperature or lid type differ from the stored
                    // values. For example, changing only the lid from Solid to Vented asks once if
                    // any mix lists this product's id.
                    for (int prodGroup=0; prodGroup<menuFile_m.productsCount; prodGroup++)
                    {
                        // A prodGroupFlag of 103 marks an entry as a mix whose productsList holds
                        // member ids.
                        if (menuFile_m.products[prodGroup].prodGroupFlag == 103)	// MIX Product
                        {
                            // Each mix holds up to 8 member ids.
                            for (int i=0; i<8; i++)
                            {
                                if (menuFile_m.products[prodGroup].productsList[i] == productId_m)
                                {
                                    if (MessageBox.Show("Product will be removed from group(s). Continue?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                                        return false;

                                    groupConfirmed = true;
                                    break;
                                }
                            }
                            if (groupConfirmed)
                                break;
                        }
                    }
                }

                // Check if product has been removed from day-part(s) 
                if( ((comboPanSize.SelectedIndex + 1) != menuFile_m.products[productIndex_m].panSize)
                  && ( (comboPanSize.SelectedIndex + 1) != 2 ) ) {			// Large
                    // The number of day-part slots to check depends on the system config. An
                    // unlisted config leaves the count at 0, so no warning is shown.
                    switch(menuFile_m.config.systemConfig) {
                    case 5: 	dayPartProductsCount = 5; break;
                    case 10: 	dayPartProductsCount = 5; break;
                    case 12: 	dayPartProductsCount = 6; break;
                    case 6: 	dayPartProductsCount = 10; break;
                    case 7:
                    case 9: 	dayPartProductsCount = 4; break;
                    case 8: 	dayPartProductsCount = 2; break;
                    case 11: 	dayPartProductsCount = 3; break;
                    default:    break;
                    }
                    bool dayPartChecked = false;
                    // Only the first two day parts are scanned, and the first matching slot ends
                    // the scan.
                    for (int dayPartIndex=0; dayPartIndex<2; dayPartIndex++)
                    {
                        dayPart = menuFile_m.dayParts[dayPartIndex];

                        for (int productCount=0; productCount<dayPartProductsCount; productCount++)
                        {
                            // productsList is indexed by slot and column. A match in column 1
                            // always prompts, column 0 is checked next, and column 2 only on
                            // configs 10 and 12, which offer the third pan size.
                            if( dayPart.productsList[productCount, 1] == productId_m ) {
                                if(MessageBox.Show("Product will be removed from day-part(s). Continue?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                                    return false;
                                dayPartChecked = true;
                                break;
                            } else if( dayPart.productsList[productCount, 0] == productId_m ) {
                                // When the product sits in column 0, the prompt appears only if
                                // column 1 of that slot is filled.
                                if( dayPart.productsList[productCount, 1] != 0 
                                    && MessageBox.Show( "Product will be removed from day-part(s). Continue?", "", MessageBoxButtons.YesNo) == DialogResult.No) {
                                        return false;
                                }
                                dayPartChecked = true;
                                break;
                            } else if( ((menuFile_m.config.systemConfig == 10) || (menuFile_m.config.systemConfig == 12))
                                && dayPart.productsList[productCount, 2] == productId_m ) {
                                if( dayPart.productsList[productCount, 2] != 0 && MessageBox.Show( "Product will be removed from day-part(s). Continue?", "", MessageBoxButtons.YesNo ) == DialogResult.No ) {
                                    return false;
                                }
                                dayPartChecked = true;
                                break;
                            }
                        }
                        if (dayPartChecked)
                            break;
                    }
                }
            }

            // Stays 0 for a new entry, which tells the remapping step below to skip. An edited
            // product always has a nonzero id here.
            uint oldPartNumber;
            if (productId_m == 0) 	// Create new product if none selected
            {
                // The product is appended at index productsCount. The products array must already
                // have room for it.
                productIndex_m = menuFile_m.productsCount;
                // New products get flag 112, so the mix loops, which match only 103, never treat
                // them as a mix.
                menuFile_m.products[productIndex_m].prodGroupFlag = 112;
                menuFile_m.productsCount++;				// productsCount is greater than highest index by one
                oldPartNumber = 0;
            }
            else
            {
                // Save part number before changing
                oldPartNumber = (uint) menuFile_m.products[productIndex_m].id;
            }

            // From here on every field of the entry is overwritten, in edit, duplicate and blank
            // mode alike.
            menuFile_m.products[productIndex_m].name = this.txtName.Text;
            // Converts the picker back to the stored time unit, the reverse of
            // Utility_getTimeValue in initialize.
            menuFile_m.products[productIndex_m].holdTime = Module1.Utility_getTimeSeconds( dtpHoldTime.Value );
            menuFile_m.products[productIndex_m].warnTime = Module1.Utility_getTimeSeconds( dtpWarningTime.Value );
            menuFile_m.products[productIndex_m].holdTemp = Convert.ToUInt32( nudHoldTemp.Value );
            menuFile_m.products[productIndex_m].prodTemp = Convert.ToUInt32( nudProdTemp.Value );
            // fanSpeed, lid, bottom and panSize are stored as sbyte. The values here are at most
            // 100 and the combo indices, so they fit.
            menuFile_m.products[productIndex_m].fanSpeed = (sbyte)Convert.ToUInt32(nudFanSpeed.Value);
            menuFile_m.products[productIndex_m].lid = (sbyte)comboLidType.SelectedIndex;
            menuFile_m.products[productIndex_m].bottom = (sbyte)comboBottonType.SelectedIndex;
            // Converts the combo index back to the one-based pan size.
            menuFile_m.products[productIndex_m].panSize = (sbyte)(comboPanSize.SelectedIndex + 1);
            // The id is written last. The remapping loops below read it back from the entry as the
            // replacement value.
            menuFile_m.products[productIndex_m].id = Convert.ToUInt32( nudPartNumber.Value );

            // If product was pre-existing, update mix and day-part tables for changed part number
            if( oldPartNumber != 0 ) {
                // Every mix entry equal to the old id takes the new one. For example, renumbering
                // 7 to 12 turns each 7 in a mix's 8 slots into 12. When the id is unchanged, the
                // same value is written back and nothing changes.
                for (int prodGroup=0; prodGroup<menuFile_m.productsCount; prodGroup++) {
                    if( menuFile_m.products[prodGroup].prodGroupFlag == 103) {
                        for( int i=0; i<8; i++ ) {
                            if( oldPartNumber == menuFile_m.products[prodGroup].productsList[i] ) {
			                    menuFile_m.products[prodGroup].productsList[i] = menuFile_m.products[productIndex_m].id;
	                        }
	                    }
		            }
                }

                // Both day parts are rewritten, matching the two that the warning scan above
                // inspects.
                for (int dayPartIndex=0; dayPartIndex<2; dayPartIndex++)
                {
                    // All 10 slots and all 3 columns are rewritten, whatever the system config.
                    for (int productCount=0; productCount<10; productCount++)
                    {
                        if( menuFile_m.dayParts[dayPartIndex].productsList[productCount, 0] == oldPartNumber ) {
                            menuFile_m.dayParts[dayPartIndex].productsList[productCount, 0] = menuFile_m.products[productIndex_m].id;
                        }
                        if( menuFile_m.dayParts[dayPartIndex].productsList[productCount, 1] == oldPartNumber ) {
                            menuFile_m.dayParts[dayPartIndex].productsList[productCount, 1] = menuFile_m.products[productIndex_m].id;
                        }
                        if( menuFile_m.dayParts[dayPartIndex].productsList[productCount, 2] == oldPartNumber ) {
                            menuFile_m.dayParts[dayPartIndex].productsList[productCount, 2] = menuFile_m.products[productIndex_m].id;
                        }
                    }
                }
            }
            // Returns true once the menu file has been updated, so the caller closes the dialog
            // with OK.
            return true;
        }

        /// <summary>
        /// Bound only to btnAccept's Click event in InitializeComponent.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            // On failure DialogResult stays None, so the form stays open for correction.
            if (saveProduct())
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The finally block makes base.Dispose run even if disposing components throws. components
        /// is checked for null because the designer code here never creates it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                }
                finally
                {
                    base.Dispose(disposing); // must add call to base object
                }
            }
            else base.Dispose(disposing); // must add call to base object
        }
    }
}
