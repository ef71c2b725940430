namespace AllaRel
{
    partial class frmMenuFile
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabProducts;
        private System.Windows.Forms.TabPage tabProductGroups;
        private System.Windows.Forms.Button btnConfiguration;
        private System.Windows.Forms.TabPage tabDayParts;
        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.Panel panelProductInfo;
        private System.Windows.Forms.Label lblProdBottomType;
        private System.Windows.Forms.Label lblProdLidType;
        private System.Windows.Forms.Label lblHoldTemp;
        private System.Windows.Forms.Label lblProdWarnTime;
        private System.Windows.Forms.Label lblProdHoldTime;
        private System.Windows.Forms.Label lblProdName;
        private System.Windows.Forms.Label lblProdId;
        private System.Windows.Forms.Button btnDeleteProd;
        private System.Windows.Forms.Button btnAddProd;
        private System.Windows.Forms.Button btnEditProd;
        private System.Windows.Forms.Button btnAddGroup;
        private System.Windows.Forms.Button btnEditGroup;
        private System.Windows.Forms.Button btnDeleteGroup;
        private System.Windows.Forms.Panel pnlGroupInfo;
        private System.Windows.Forms.Label lblProdPanSize;
        private System.Windows.Forms.Label lblGroupSize;
        private System.Windows.Forms.Label lblGroupTemp;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Label lblGroupId;
        private System.Windows.Forms.VScrollBar scrollBarProducts;
        private System.Windows.Forms.VScrollBar scrollBarGroups;
        private System.Windows.Forms.DataGridView dgvGroups;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Button btnBin10;
        private System.Windows.Forms.Button btnBin0;
        private System.Windows.Forms.Button btnBin12;
        private System.Windows.Forms.Button btnBin2;
        private System.Windows.Forms.Button btnBin14;
        private System.Windows.Forms.Button btnBin4;
        private System.Windows.Forms.Button btnBin16;
        private System.Windows.Forms.Button btnBin6;
        private System.Windows.Forms.Button btnBin18;
        private System.Windows.Forms.Button btnBin1;
        private System.Windows.Forms.Button btnBin3;
        private System.Windows.Forms.Button btnBin5;
        private System.Windows.Forms.Button btnBin7;
        private System.Windows.Forms.Button btnBin9;
        private System.Windows.Forms.Button btnBin19;
        private System.Windows.Forms.Button btnBin17;
        private System.Windows.Forms.Button btnBin15;
        private System.Windows.Forms.Button btnBin13;
        private System.Windows.Forms.Button btnBin11;
        private System.Windows.Forms.Label lblDayPart;
        private System.Windows.Forms.ComboBox comboBoxDayPart;
        private System.Windows.Forms.Label txtProdHoldTime;
        private System.Windows.Forms.Label txtProdName;
        private System.Windows.Forms.Label txtProdId;
        private System.Windows.Forms.Label txtProdWarnTime;
        private System.Windows.Forms.Label txtHoldTemp;
        private System.Windows.Forms.Label txtProdPanSize;
        private System.Windows.Forms.Label txtProdBottomType;
        private System.Windows.Forms.Label txtProdLidType;
        private System.Windows.Forms.Label txtGroupSize;
        private System.Windows.Forms.Label txtGroupTemp;
        private System.Windows.Forms.Label txtGroupName;
        private System.Windows.Forms.Label txtGroupId;
        private System.Windows.Forms.Button btnBin8;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnId;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;
        private System.Windows.Forms.Label lblProdTemp;
        private System.Windows.Forms.Label txtProdTemp;
        private System.Windows.Forms.Label txtGroupLid;
        private System.Windows.Forms.Label lblGroupLid;
        private System.Windows.Forms.Panel pnlLeftDisplay;
        private System.Windows.Forms.Panel pnlRightDisplay;
        private System.Windows.Forms.Button btnDuplicate;
        private System.Windows.Forms.Button btnDuplicateGroup;
        private System.Windows.Forms.Timer keyHoldTimer;
        private System.Windows.Forms.Label txtFanSpeed;
        private System.Windows.Forms.Label lblFanSpeed;
        private System.Windows.Forms.Button btnBin24;
        private System.Windows.Forms.Button btnBin23;
        private System.Windows.Forms.Button btnBin22;
        private System.Windows.Forms.Button btnBin21;
        private System.Windows.Forms.Button btnBin20;
        private System.Windows.Forms.Button btnBin27;
        private System.Windows.Forms.Button btnBin25;
        private System.Windows.Forms.Button btnBin26;

        public void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuFile));
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabProducts = new System.Windows.Forms.TabPage();
            this.btnDuplicate = new System.Windows.Forms.Button();
            this.scrollBarProducts = new System.Windows.Forms.VScrollBar();
            this.btnAddProd = new System.Windows.Forms.Button();
            this.btnEditProd = new System.Windows.Forms.Button();
            this.btnDeleteProd = new System.Windows.Forms.Button();
            this.panelProductInfo = new System.Windows.Forms.Panel();
            this.txtFanSpeed = new System.Windows.Forms.Label();
            this.lblFanSpeed = new System.Windows.Forms.Label();
            this.txtProdTemp = new System.Windows.Forms.Label();
            this.lblProdTemp = new System.Windows.Forms.Label();
            this.txtProdWarnTime = new System.Windows.Forms.Label();
            this.txtHoldTemp = new System.Windows.Forms.Label();
            this.txtProdPanSize = new System.Windows.Forms.Label();
            this.txtProdBottomType = new System.Windows.Forms.Label();
            this.txtProdLidType = new System.Windows.Forms.Label();
            this.txtProdHoldTime = new System.Windows.Forms.Label();
            this.txtProdName = new System.Windows.Forms.Label();
            this.txtProdId = new System.Windows.Forms.Label();
            this.lblProdPanSize = new System.Windows.Forms.Label();
            this.lblProdBottomType = new System.Windows.Forms.Label();
            this.lblProdLidType = new System.Windows.Forms.Label();
            this.lblHoldTemp = new System.Windows.Forms.Label();
            this.lblProdWarnTime = new System.Windows.Forms.Label();
            this.lblProdHoldTime = new System.Windows.Forms.Label();
            this.lblProdName = new System.Windows.Forms.Label();
            this.lblProdId = new System.Windows.Forms.Label();
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.columnId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabProductGroups = new System.Windows.Forms.TabPage();
            this.btnDuplicateGroup = new System.Windows.Forms.Button();
            this.scrollBarGroups = new System.Windows.Forms.VScrollBar();
            this.dgvGroups = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnEditGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.pnlGroupInfo = new System.Windows.Forms.Panel();
            this.txtGroupLid = new System.Windows.Forms.Label();
            this.lblGroupLid = new System.Windows.Forms.Label();
            this.txtGroupSize = new System.Windows.Forms.Label();
            this.txtGroupTemp = new System.Windows.Forms.Label();
            this.txtGroupName = new System.Windows.Forms.Label();
            this.txtGroupId = new System.Windows.Forms.Label();
            this.lblGroupSize = new System.Windows.Forms.Label();
            this.lblGroupTemp = new System.Windows.Forms.Label();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.lblGroupId = new System.Windows.Forms.Label();
            this.tabDayParts = new System.Windows.Forms.TabPage();
            this.lblDayPart = new System.Windows.Forms.Label();
            this.comboBoxDayPart = new System.Windows.Forms.ComboBox();
            this.pnlLeftDisplay = new System.Windows.Forms.Panel();
            this.btnBin27 = new System.Windows.Forms.Button();
            this.btnBin23 = new System.Windows.Forms.Button();
            this.btnBin25 = new System.Windows.Forms.Button();
            this.btnBin26 = new System.Windows.Forms.Button();
            this.btnBin22 = new System.Windows.Forms.Button();
            this.btnBin21 = new System.Windows.Forms.Button();
            this.btnBin20 = new System.Windows.Forms.Button();
            this.btnBin24 = new System.Windows.Forms.Button();
            this.btnBin8 = new System.Windows.Forms.Button();
            this.btnBin0 = new System.Windows.Forms.Button();
            this.btnBin2 = new System.Windows.Forms.Button();
            this.btnBin6 = new System.Windows.Forms.Button();
            this.btnBin4 = new System.Windows.Forms.Button();
            this.btnBin9 = new System.Windows.Forms.Button();
            this.btnBin7 = new System.Windows.Forms.Button();
            this.btnBin5 = new System.Windows.Forms.Button();
            this.btnBin3 = new System.Windows.Forms.Button();
            this.btnBin1 = new System.Windows.Forms.Button();
            this.pnlRightDisplay = new System.Windows.Forms.Panel();
            this.btnBin18 = new System.Windows.Forms.Button();
            this.btnBin10 = new System.Windows.Forms.Button();
            this.btnBin12 = new System.Windows.Forms.Button();
            this.btnBin14 = new System.Windows.Forms.Button();
            this.btnBin16 = new System.Windows.Forms.Button();
            this.btnBin11 = new System.Windows.Forms.Button();
            this.btnBin13 = new System.Windows.Forms.Button();
            this.btnBin15 = new System.Windows.Forms.Button();
            this.btnBin17 = new System.Windows.Forms.Button();
            this.btnBin19 = new System.Windows.Forms.Button();
            this.btnConfiguration = new System.Windows.Forms.Button();
            this.keyHoldTimer = new System.Windows.Forms.Timer(this.components);
            this.tabMain.SuspendLayout();
            this.tabProducts.SuspendLayout();
            this.panelProductInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.tabProductGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).BeginInit();
            this.pnlGroupInfo.SuspendLayout();
            this.tabDayParts.SuspendLayout();
            this.pnlLeftDisplay.SuspendLayout();
            this.pnlRightDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tabMain.Controls.Add(this.tabProducts);
            this.tabMain.Controls.Add(this.tabProductGroups);
            this.tabMain.Controls.Add(this.tabDayParts);
            this.tabMain.Location = new System.Drawing.Point(12, 12);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(452, 316);
            this.tabMain.TabIndex = 0;
            // 
            // tabProducts
            // 
            this.tabProducts.Controls.Add(this.btnDuplicate);
            this.tabProducts.Controls.Add(this.scrollBarProducts);
            this.tabProducts.Controls.Add(this.btnAddProd);
            this.tabProducts.Controls.Add(this.btnEditProd);
            this.tabProducts.Controls.Add(this.btnDeleteProd);
            this.tabProducts.Controls.Add(this.panelProductInfo);
            this.tabProducts.Controls.Add(this.dgvProducts);
            this.tabProducts.Location = new System.Drawing.Point(4, 22);
            this.tabProducts.Name = "tabProducts";
            this.tabProducts.Padding = new System.Windows.Forms.Padding(3);
            this.tabProducts.Size = new System.Drawing.Size(444, 290);
            this.tabProducts.TabIndex = 0;
            this.tabProducts.Text = "Products";
            this.tabProducts.UseVisualStyleBackColor = true;
            // 
            // btnDuplicate
            // 
            this.btnDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicate.BackColor = System.Drawing.SystemColors.Control;
            this.btnDuplicate.Location = new System.Drawing.Point(240, 239);
            this.btnDuplicate.Name = "btnDuplicate";
            this.btnDuplicate.Size = new System.Drawing.Size(62, 31);
            this.btnDuplicate.TabIndex = 8;
            this.btnDuplicate.Text = "Duplicate";
            this.btnDuplicate.UseVisualStyleBackColor = false;
            this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
            // 
            // scrollBarProducts
            // 
            this.scrollBarProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.scrollBarProducts.LargeChange = 2;
            this.scrollBarProducts.Location = new System.Drawing.Point(217, 6);
            this.scrollBarProducts.Maximum = 1;
            this.scrollBarProducts.Name = "scrollBarProducts";
            this.scrollBarProducts.Size = new System.Drawing.Size(17, 264);
            this.scrollBarProducts.TabIndex = 7;
            this.scrollBarProducts.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarProducts_Scroll);
            // 
            // btnAddProd
            // 
            this.btnAddProd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddProd.Location = new System.Drawing.Point(376, 202);
            this.btnAddProd.Name = "btnAddProd";
            this.btnAddProd.Size = new System.Drawing.Size(62, 31);
            this.btnAddProd.TabIndex = 2;
            this.btnAddProd.Text = "Add";
            this.btnAddProd.UseVisualStyleBackColor = false;
            this.btnAddProd.Click += new System.EventHandler(this.btnAddProd_Click);
            // 
            // btnEditProd
            // 
            this.btnEditProd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditProd.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditProd.Location = new System.Drawing.Point(308, 202);
            this.btnEditProd.Name = "btnEditProd";
            this.btnEditProd.Size = new System.Drawing.Size(62, 31);
            this.btnEditProd.TabIndex = 1;
            this.btnEditProd.Text = "Edit";
            this.btnEditProd.UseVisualStyleBackColor = false;
            this.btnEditProd.Click += new System.EventHandler(this.btnEditProd_Click);
            // 
            // btnDeleteProd
            // 
            this.btnDeleteProd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProd.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteProd.Location = new System.Drawing.Point(240, 202);
            this.btnDeleteProd.Name = "btnDeleteProd";
            this.btnDeleteProd.Size = new System.Drawing.Size(62, 31);
            this.btnDeleteProd.TabIndex = 0;
            this.btnDeleteProd.Text = "Delete";
            this.btnDeleteProd.UseVisualStyleBackColor = false;
            this.btnDeleteProd.Click += new System.EventHandler(this.btnDeleteProd_Click);
            // 
            // panelProductInfo
            // 
            this.panelProductInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProductInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProductInfo.Controls.Add(this.txtFanSpeed);
            this.panelProductInfo.Controls.Add(this.lblFanSpeed);
            this.panelProductInfo.Controls.Add(this.txtProdTemp);
            this.panelProductInfo.Controls.Add(this.lblProdTemp);
            this.panelProductInfo.Controls.Add(this.txtProdWarnTime);
            this.panelProductInfo.Controls.Add(this.txtHoldTemp);
            this.panelProductInfo.Controls.Add(this.txtProdPanSize);
            this.panelProductInfo.Controls.Add(this.txtProdBottomType);
            this.panelProductInfo.Controls.Add(this.txtProdLidType);
            this.panelProductInfo.Controls.Add(this.txtProdHoldTime);
            this.panelProductInfo.Controls.Add(this.txtProdName);
            this.panelProductInfo.Controls.Add(this.txtProdId);
            this.panelProductInfo.Controls.Add(this.lblProdPanSize);
            this.panelProductInfo.Controls.Add(this.lblProdBottomType);
            this.panelProductInfo.Controls.Add(this.lblProdLidType);
            this.panelProductInfo.Controls.Add(this.lblHoldTemp);
            this.panelProductInfo.Controls.Add(this.lblProdWarnTime);
            this.panelProductInfo.Controls.Add(this.lblProdHoldTime);
            this.panelProductInfo.Controls.Add(this.lblProdName);
            this.panelProductInfo.Controls.Add(this.lblProdId);
            this.panelProductInfo.Location = new System.Drawing.Point(240, 6);
            this.panelProductInfo.Name = "panelProductInfo";
            this.panelProductInfo.Size = new System.Drawing.Size(196, 190);
            this.panelProductInfo.TabIndex = 2;
            // 
            // txtFanSpeed
            // 
            this.txtFanSpeed.Location = new System.Drawing.Point(93, 117);
            this.txtFanSpeed.Name = "txtFanSpeed";
            this.txtFanSpeed.Size = new System.Drawing.Size(102, 18);
            this.txtFanSpeed.TabIndex = 20;
            this.txtFanSpeed.Text = "Speed";
            this.txtFanSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFanSpeed
            // 
            this.lblFanSpeed.Location = new System.Drawing.Point(3, 117);
            this.lblFanSpeed.Name = "lblFanSpeed";
            this.lblFanSpeed.Size = new System.Drawing.Size(84, 18);
            this.lblFanSpeed.TabIndex = 19;
            this.lblFanSpeed.Text = "Fan Speed:";
            this.lblFanSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProdTemp
            // 
            this.txtProdTemp.Location = new System.Drawing.Point(93, 99);
            this.txtProdTemp.Name = "txtProdTemp";
            this.txtProdTemp.Size = new System.Drawing.Size(102, 18);
            this.txtProdTemp.TabIndex = 18;
            this.txtProdTemp.Text = "Temp";
            this.txtProdTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProdTemp
            // 
            this.lblProdTemp.Location = new System.Drawing.Point(3, 99);
            this.lblProdTemp.Name = "lblProdTemp";
            this.lblProdTemp.Size = new System.Drawing.Size(84, 18);
            this.lblProdTemp.TabIndex = 17;
            this.lblProdTemp.Text = "Prod Temp:";
            this.lblProdTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProdWarnTime
            // 
            this.txtProdWarnTime.Location = new System.Drawing.Point(93, 63);
            this.txtProdWarnTime.Name = "txtProdWarnTime";
            this.txtProdWarnTime.Size = new System.Drawing.Size(102, 18);
            this.txtProdWarnTime.TabIndex = 16;
            this.txtProdWarnTime.Text = "Time";
            this.txtProdWarnTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHoldTemp
            // 
            this.txtHoldTemp.Location = new System.Drawing.Point(93, 81);
            this.txtHoldTemp.Name = "txtHoldTemp";
            this.txtHoldTemp.Size = new System.Drawing.Size(102, 18);
            this.txtHoldTemp.TabIndex = 15;
            this.txtHoldTemp.Text = "Temp";
            this.txtHoldTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdPanSize
            // 
            this.txtProdPanSize.Location = new System.Drawing.Point(93, 171);
            this.txtProdPanSize.Name = "txtProdPanSize";
            this.txtProdPanSize.Size = new System.Drawing.Size(102, 18);
            this.txtProdPanSize.TabIndex = 14;
            this.txtProdPanSize.Text = "Size";
            this.txtProdPanSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdBottomType
            // 
            this.txtProdBottomType.Location = new System.Drawing.Point(93, 153);
            this.txtProdBottomType.Name = "txtProdBottomType";
            this.txtProdBottomType.Size = new System.Drawing.Size(102, 18);
            this.txtProdBottomType.TabIndex = 13;
            this.txtProdBottomType.Text = "Bottom";
            this.txtProdBottomType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdLidType
            // 
            this.txtProdLidType.Location = new System.Drawing.Point(93, 135);
            this.txtProdLidType.Name = "txtProdLidType";
            this.txtProdLidType.Size = new System.Drawing.Size(102, 18);
            this.txtProdLidType.TabIndex = 12;
            this.txtProdLidType.Text = "Lid";
            this.txtProdLidType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdHoldTime
            // 
            this.txtProdHoldTime.Location = new System.Drawing.Point(93, 45);
            this.txtProdHoldTime.Name = "txtProdHoldTime";
            this.txtProdHoldTime.Size = new System.Drawing.Size(102, 18);
            this.txtProdHoldTime.TabIndex = 11;
            this.txtProdHoldTime.Text = "Time";
            this.txtProdHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdName
            // 
            this.txtProdName.Location = new System.Drawing.Point(93, 27);
            this.txtProdName.Name = "txtProdName";
            this.txtProdName.Size = new System.Drawing.Size(102, 18);
            this.txtProdName.TabIndex = 10;
            this.txtProdName.Text = "Name";
            this.txtProdName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProdId
            // 
            this.txtProdId.Location = new System.Drawing.Point(93, 9);
            this.txtProdId.Name = "txtProdId";
            this.txtProdId.Size = new System.Drawing.Size(102, 18);
            this.txtProdId.TabIndex = 9;
            this.txtProdId.Text = "Id";
            this.txtProdId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProdPanSize
            // 
            this.lblProdPanSize.Location = new System.Drawing.Point(3, 171);
            this.lblProdPanSize.Name = "lblProdPanSize";
            this.lblProdPanSize.Size = new System.Drawing.Size(84, 18);
            this.lblProdPanSize.TabIndex = 8;
            this.lblProdPanSize.Text = "Pan Size:";
            this.lblProdPanSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdBottomType
            // 
            this.lblProdBottomType.Location = new System.Drawing.Point(3, 153);
            this.lblProdBottomType.Name = "lblProdBottomType";
            this.lblProdBottomType.Size = new System.Drawing.Size(84, 18);
            this.lblProdBottomType.TabIndex = 7;
            this.lblProdBottomType.Text = "Bottom Type:";
            this.lblProdBottomType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdLidType
            // 
            this.lblProdLidType.Location = new System.Drawing.Point(3, 135);
            this.lblProdLidType.Name = "lblProdLidType";
            this.lblProdLidType.Size = new System.Drawing.Size(84, 18);
            this.lblProdLidType.TabIndex = 6;
            this.lblProdLidType.Text = "Lid Type:";
            this.lblProdLidType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHoldTemp
            // 
            this.lblHoldTemp.Location = new System.Drawing.Point(3, 81);
            this.lblHoldTemp.Name = "lblHoldTemp";
            this.lblHoldTemp.Size = new System.Drawing.Size(84, 18);
            this.lblHoldTemp.TabIndex = 4;
            this.lblHoldTemp.Text = "Hold Temp:";
            this.lblHoldTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdWarnTime
            // 
            this.lblProdWarnTime.Location = new System.Drawing.Point(3, 63);
            this.lblProdWarnTime.Name = "lblProdWarnTime";
            this.lblProdWarnTime.Size = new System.Drawing.Size(84, 18);
            this.lblProdWarnTime.TabIndex = 3;
            this.lblProdWarnTime.Text = "Warning Time:";
            this.lblProdWarnTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdHoldTime
            // 
            this.lblProdHoldTime.Location = new System.Drawing.Point(3, 45);
            this.lblProdHoldTime.Name = "lblProdHoldTime";
            this.lblProdHoldTime.Size = new System.Drawing.Size(84, 18);
            this.lblProdHoldTime.TabIndex = 2;
            this.lblProdHoldTime.Text = "Hold Time:";
            this.lblProdHoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdName
            // 
            this.lblProdName.Location = new System.Drawing.Point(3, 27);
            this.lblProdName.Name = "lblProdName";
            this.lblProdName.Size = new System.Drawing.Size(84, 18);
            this.lblProdName.TabIndex = 1;
            this.lblProdName.Text = "Name:";
            this.lblProdName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdId
            // 
            this.lblProdId.Location = new System.Drawing.Point(3, 9);
            this.lblProdId.Name = "lblProdId";
            this.lblProdId.Size = new System.Drawing.Size(84, 18);
            this.lblProdId.TabIndex = 0;
            this.lblProdId.Text = "Id:";
            this.lblProdId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.AllowUserToResizeColumns = false;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProducts.ColumnHeadersVisible = false;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnId,
            this.columnName});
            this.dgvProducts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProducts.EnableHeadersVisualStyles = false;
            this.dgvProducts.GridColor = System.Drawing.SystemColors.Window;
            this.dgvProducts.Location = new System.Drawing.Point(3, 6);
            this.dgvProducts.MultiSelect = false;
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvProducts.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProducts.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(214, 264);
            this.dgvProducts.TabIndex = 2;
            this.dgvProducts.TabStop = false;
            this.dgvProducts.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProducts_CellMouseDoubleClick);
            this.dgvProducts.SelectionChanged += new System.EventHandler(this.dgvProducts_SelectionChanged);
            // 
            // columnId
            // 
            this.columnId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnId.HeaderText = "Id";
            this.columnId.Name = "columnId";
            this.columnId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnId.Width = 40;
            // 
            // columnName
            // 
            this.columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnName.HeaderText = "Name";
            this.columnName.Name = "columnName";
            this.columnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.columnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnName.Width = 174;
            // 
            // tabProductGroups
            // 
            this.tabProductGroups.Controls.Add(this.btnDuplicateGroup);
            this.tabProductGroups.Controls.Add(this.scrollBarGroups);
            this.tabProductGroups.Controls.Add(this.dgvGroups);
            this.tabProductGroups.Controls.Add(this.btnAddGroup);
            this.tabProductGroups.Controls.Add(this.btnEditGroup);
            this.tabProductGroups.Controls.Add(this.btnDeleteGroup);
            this.tabProductGroups.Controls.Add(this.pnlGroupInfo);
            this.tabProductGroups.Location = new System.Drawing.Point(4, 22);
            this.tabProductGroups.Name = "tabProductGroups";
            this.tabProductGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabProductGroups.Size = new System.Drawing.Size(444, 290);
            this.tabProductGroups.TabIndex = 1;
            this.tabProductGroups.Text = "Product Groups";
            this.tabProductGroups.UseVisualStyleBackColor = true;
            // 
            // btnDuplicateGroup
            // 
            this.btnDuplicateGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDuplicateGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btnDuplicateGroup.Location = new System.Drawing.Point(240, 239);
            this.btnDuplicateGroup.Name = "btnDuplicateGroup";
            this.btnDuplicateGroup.Size = new System.Drawing.Size(62, 31);
            this.btnDuplicateGroup.TabIndex = 14;
            this.btnDuplicateGroup.Text = "Duplicate";
            this.btnDuplicateGroup.UseVisualStyleBackColor = false;
            this.btnDuplicateGroup.Click += new System.EventHandler(this.btnDuplicateGroup_Click);
            // 
            // scrollBarGroups
            // 
            this.scrollBarGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.scrollBarGroups.LargeChange = 2;
            this.scrollBarGroups.Location = new System.Drawing.Point(217, 6);
            this.scrollBarGroups.Maximum = 1;
            this.scrollBarGroups.Name = "scrollBarGroups";
            this.scrollBarGroups.Size = new System.Drawing.Size(17, 264);
            this.scrollBarGroups.TabIndex = 13;
            this.scrollBarGroups.Scroll += new System.Windows.Forms.ScrollEventHandler(this.scrollBarGroups_Scroll);
            // 
            // dgvGroups
            // 
            this.dgvGroups.AllowUserToAddRows = false;
            this.dgvGroups.AllowUserToDeleteRows = false;
            this.dgvGroups.AllowUserToResizeColumns = false;
            this.dgvGroups.AllowUserToResizeRows = false;
            this.dgvGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.dgvGroups.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvGroups.ColumnHeadersVisible = false;
            this.dgvGroups.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dgvGroups.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvGroups.EnableHeadersVisualStyles = false;
            this.dgvGroups.GridColor = System.Drawing.SystemColors.Window;
            this.dgvGroups.Location = new System.Drawing.Point(3, 6);
            this.dgvGroups.MultiSelect = false;
            this.dgvGroups.Name = "dgvGroups";
            this.dgvGroups.RowHeadersVisible = false;
            this.dgvGroups.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvGroups.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGroups.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvGroups.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGroups.Size = new System.Drawing.Size(214, 264);
            this.dgvGroups.TabIndex = 12;
            this.dgvGroups.TabStop = false;
            this.dgvGroups.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGroups_CellMouseDoubleClick);
            this.dgvGroups.SelectionChanged += new System.EventHandler(this.dgvGroups_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Id";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Name";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 174;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddGroup.Location = new System.Drawing.Point(376, 202);
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Size = new System.Drawing.Size(62, 31);
            this.btnAddGroup.TabIndex = 2;
            this.btnAddGroup.Text = "Add";
            this.btnAddGroup.UseVisualStyleBackColor = false;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnEditGroup
            // 
            this.btnEditGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditGroup.Location = new System.Drawing.Point(308, 202);
            this.btnEditGroup.Name = "btnEditGroup";
            this.btnEditGroup.Size = new System.Drawing.Size(62, 31);
            this.btnEditGroup.TabIndex = 1;
            this.btnEditGroup.Text = "Edit";
            this.btnEditGroup.UseVisualStyleBackColor = false;
            this.btnEditGroup.Click += new System.EventHandler(this.btnEditGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteGroup.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteGroup.Location = new System.Drawing.Point(240, 202);
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.Size = new System.Drawing.Size(62, 31);
            this.btnDeleteGroup.TabIndex = 0;
            this.btnDeleteGroup.Text = "Delete";
            this.btnDeleteGroup.UseVisualStyleBackColor = false;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDeleteGroup_Click);
            // 
            // pnlGroupInfo
            // 
            this.pnlGroupInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGroupInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGroupInfo.Controls.Add(this.txtGroupLid);
            this.pnlGroupInfo.Controls.Add(this.lblGroupLid);
            this.pnlGroupInfo.Controls.Add(this.txtGroupSize);
            this.pnlGroupInfo.Controls.Add(this.txtGroupTemp);
            this.pnlGroupInfo.Controls.Add(this.txtGroupName);
            this.pnlGroupInfo.Controls.Add(this.txtGroupId);
            this.pnlGroupInfo.Controls.Add(this.lblGroupSize);
            this.pnlGroupInfo.Controls.Add(this.lblGroupTemp);
            this.pnlGroupInfo.Controls.Add(this.lblGroupName);
            this.pnlGroupInfo.Controls.Add(this.lblGroupId);
            this.pnlGroupInfo.Location = new System.Drawing.Point(240, 6);
            this.pnlGroupInfo.Name = "pnlGroupInfo";
            this.pnlGroupInfo.Size = new System.Drawing.Size(196, 190);
            this.pnlGroupInfo.TabIndex = 8;
            // 
            // txtGroupLid
            // 
            this.txtGroupLid.Location = new System.Drawing.Point(91, 63);
            this.txtGroupLid.Name = "txtGroupLid";
            this.txtGroupLid.Size = new System.Drawing.Size(102, 18);
            this.txtGroupLid.TabIndex = 22;
            this.txtGroupLid.Text = "Lid";
            this.txtGroupLid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGroupLid
            // 
            this.lblGroupLid.Location = new System.Drawing.Point(1, 63);
            this.lblGroupLid.Name = "lblGroupLid";
            this.lblGroupLid.Size = new System.Drawing.Size(84, 18);
            this.lblGroupLid.TabIndex = 21;
            this.lblGroupLid.Text = "Lid Type:";
            this.lblGroupLid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGroupSize
            // 
            this.txtGroupSize.Location = new System.Drawing.Point(93, 81);
            this.txtGroupSize.Name = "txtGroupSize";
            this.txtGroupSize.Size = new System.Drawing.Size(102, 18);
            this.txtGroupSize.TabIndex = 20;
            this.txtGroupSize.Text = "Size";
            this.txtGroupSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGroupTemp
            // 
            this.txtGroupTemp.Location = new System.Drawing.Point(93, 45);
            this.txtGroupTemp.Name = "txtGroupTemp";
            this.txtGroupTemp.Size = new System.Drawing.Size(102, 18);
            this.txtGroupTemp.TabIndex = 19;
            this.txtGroupTemp.Text = "Temp";
            this.txtGroupTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Location = new System.Drawing.Point(93, 27);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(102, 18);
            this.txtGroupName.TabIndex = 18;
            this.txtGroupName.Text = "Name";
            this.txtGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGroupId
            // 
            this.txtGroupId.Location = new System.Drawing.Point(93, 9);
            this.txtGroupId.Name = "txtGroupId";
            this.txtGroupId.Size = new System.Drawing.Size(102, 18);
            this.txtGroupId.TabIndex = 17;
            this.txtGroupId.Text = "Id";
            this.txtGroupId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGroupSize
            // 
            this.lblGroupSize.Location = new System.Drawing.Point(3, 81);
            this.lblGroupSize.Name = "lblGroupSize";
            this.lblGroupSize.Size = new System.Drawing.Size(84, 18);
            this.lblGroupSize.TabIndex = 16;
            this.lblGroupSize.Text = "Pan Size:";
            this.lblGroupSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupTemp
            // 
            this.lblGroupTemp.Location = new System.Drawing.Point(3, 45);
            this.lblGroupTemp.Name = "lblGroupTemp";
            this.lblGroupTemp.Size = new System.Drawing.Size(84, 18);
            this.lblGroupTemp.TabIndex = 13;
            this.lblGroupTemp.Text = "Hold Temp:";
            this.lblGroupTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupName
            // 
            this.lblGroupName.Location = new System.Drawing.Point(3, 27);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(84, 18);
            this.lblGroupName.TabIndex = 10;
            this.lblGroupName.Text = "Name:";
            this.lblGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroupId
            // 
            this.lblGroupId.Location = new System.Drawing.Point(3, 9);
            this.lblGroupId.Name = "lblGroupId";
            this.lblGroupId.Size = new System.Drawing.Size(84, 18);
            this.lblGroupId.TabIndex = 9;
            this.lblGroupId.Text = "Id:";
            this.lblGroupId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabDayParts
            // 
            this.tabDayParts.Controls.Add(this.lblDayPart);
            this.tabDayParts.Controls.Add(this.comboBoxDayPart);
            this.tabDayParts.Controls.Add(this.pnlLeftDisplay);
            this.tabDayParts.Controls.Add(this.pnlRightDisplay);
            this.tabDayParts.Location = new System.Drawing.Point(4, 22);
            this.tabDayParts.Name = "tabDayParts";
            this.tabDayParts.Padding = new System.Windows.Forms.Padding(3);
            this.tabDayParts.Size = new System.Drawing.Size(444, 290);
            this.tabDayParts.TabIndex = 2;
            this.tabDayParts.Text = "Day Parts";
            this.tabDayParts.UseVisualStyleBackColor = true;
            // 
            // lblDayPart
            // 
            this.lblDayPart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDayPart.Location = new System.Drawing.Point(102, 9);
            this.lblDayPart.Name = "lblDayPart";
            this.lblDayPart.Size = new System.Drawing.Size(100, 18);
            this.lblDayPart.TabIndex = 44;
            this.lblDayPart.Text = "Day-Part";
            this.lblDayPart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxDayPart
            // 
            this.comboBoxDayPart.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxDayPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDayPart.Items.AddRange(new object[] {
            "Breakfast",
            "Lunch/Dinner"});
            this.comboBoxDayPart.Location = new System.Drawing.Point(208, 6);
            this.comboBoxDayPart.Name = "comboBoxDayPart";
            this.comboBoxDayPart.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDayPart.TabIndex = 0;
            this.comboBoxDayPart.SelectedIndexChanged += new System.EventHandler(this.comboBoxDayPart_SelectedIndexChanged);
            // 
            // pnlLeftDisplay
            // 
            this.pnlLeftDisplay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLeftDisplay.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftDisplay.Controls.Add(this.btnBin27);
            this.pnlLeftDisplay.Controls.Add(this.btnBin23);
            this.pnlLeftDisplay.Controls.Add(this.btnBin25);
            this.pnlLeftDisplay.Controls.Add(this.btnBin26);
            this.pnlLeftDisplay.Controls.Add(this.btnBin22);
            this.pnlLeftDisplay.Controls.Add(this.btnBin21);
            this.pnlLeftDisplay.Controls.Add(this.btnBin20);
            this.pnlLeftDisplay.Controls.Add(this.btnBin24);
            this.pnlLeftDisplay.Controls.Add(this.btnBin8);
            this.pnlLeftDisplay.Controls.Add(this.btnBin0);
            this.pnlLeftDisplay.Controls.Add(this.btnBin2);
            this.pnlLeftDisplay.Controls.Add(this.btnBin6);
            this.pnlLeftDisplay.Controls.Add(this.btnBin4);
            this.pnlLeftDisplay.Controls.Add(this.btnBin9);
            this.pnlLeftDisplay.Controls.Add(this.btnBin7);
            this.pnlLeftDisplay.Controls.Add(this.btnBin5);
            this.pnlLeftDisplay.Controls.Add(this.btnBin3);
            this.pnlLeftDisplay.Controls.Add(this.btnBin1);
            this.pnlLeftDisplay.Location = new System.Drawing.Point(8, 33);
            this.pnlLeftDisplay.Name = "pnlLeftDisplay";
            this.pnlLeftDisplay.Size = new System.Drawing.Size(210, 251);
            this.pnlLeftDisplay.TabIndex = 0;
            // 
            // btnBin27
            // 
            this.btnBin27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin27.BackColor = System.Drawing.Color.LightGray;
            this.btnBin27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin27.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin27.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin27.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin27.Location = new System.Drawing.Point(212, 2);
            this.btnBin27.Name = "btnBin27";
            this.btnBin27.Size = new System.Drawing.Size(105, 36);
            this.btnBin27.TabIndex = 15;
            this.btnBin27.Text = "button 27";
            this.btnBin27.UseVisualStyleBackColor = false;
            this.btnBin27.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin27.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin27.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin27.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin23
            // 
            this.btnBin23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin23.BackColor = System.Drawing.Color.LightGray;
            this.btnBin23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin23.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin23.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin23.Location = new System.Drawing.Point(212, 86);
            this.btnBin23.Name = "btnBin23";
            this.btnBin23.Size = new System.Drawing.Size(105, 36);
            this.btnBin23.TabIndex = 14;
            this.btnBin23.Text = "button 23";
            this.btnBin23.UseVisualStyleBackColor = false;
            this.btnBin23.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin23.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin23.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin25
            // 
            this.btnBin25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin25.BackColor = System.Drawing.Color.LightGray;
            this.btnBin25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin25.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin25.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin25.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin25.Location = new System.Drawing.Point(-2, 2);
            this.btnBin25.Name = "btnBin25";
            this.btnBin25.Size = new System.Drawing.Size(105, 36);
            this.btnBin25.TabIndex = 15;
            this.btnBin25.Text = "button 25";
            this.btnBin25.UseVisualStyleBackColor = false;
            this.btnBin25.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin25.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin25.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin26
            // 
            this.btnBin26.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin26.BackColor = System.Drawing.Color.LightGray;
            this.btnBin26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin26.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin26.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin26.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin26.Location = new System.Drawing.Point(105, 2);
            this.btnBin26.Name = "btnBin26";
            this.btnBin26.Size = new System.Drawing.Size(105, 36);
            this.btnBin26.TabIndex = 16;
            this.btnBin26.Text = "button 26";
            this.btnBin26.UseVisualStyleBackColor = false;
            this.btnBin26.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin26.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin26.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin26.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin22
            // 
            this.btnBin22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin22.BackColor = System.Drawing.Color.LightGray;
            this.btnBin22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin22.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin22.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin22.Location = new System.Drawing.Point(212, 128);
            this.btnBin22.Name = "btnBin22";
            this.btnBin22.Size = new System.Drawing.Size(105, 36);
            this.btnBin22.TabIndex = 13;
            this.btnBin22.Text = "button 22";
            this.btnBin22.UseVisualStyleBackColor = false;
            this.btnBin22.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin22.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin22.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin21
            // 
            this.btnBin21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin21.BackColor = System.Drawing.Color.LightGray;
            this.btnBin21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin21.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin21.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin21.Location = new System.Drawing.Point(212, 170);
            this.btnBin21.Name = "btnBin21";
            this.btnBin21.Size = new System.Drawing.Size(105, 36);
            this.btnBin21.TabIndex = 12;
            this.btnBin21.Text = "button 21";
            this.btnBin21.UseVisualStyleBackColor = false;
            this.btnBin21.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin21.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin21.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin20
            // 
            this.btnBin20.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin20.BackColor = System.Drawing.Color.LightGray;
            this.btnBin20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin20.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin20.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin20.Location = new System.Drawing.Point(212, 212);
            this.btnBin20.Name = "btnBin20";
            this.btnBin20.Size = new System.Drawing.Size(105, 36);
            this.btnBin20.TabIndex = 11;
            this.btnBin20.Text = "button 20";
            this.btnBin20.UseVisualStyleBackColor = false;
            this.btnBin20.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin20.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin24
            // 
            this.btnBin24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin24.BackColor = System.Drawing.Color.LightGray;
            this.btnBin24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin24.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin24.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin24.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin24.Location = new System.Drawing.Point(212, 44);
            this.btnBin24.Name = "btnBin24";
            this.btnBin24.Size = new System.Drawing.Size(105, 36);
            this.btnBin24.TabIndex = 10;
            this.btnBin24.Text = "button 24";
            this.btnBin24.UseVisualStyleBackColor = false;
            this.btnBin24.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin24.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin24.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin24.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin8
            // 
            this.btnBin8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin8.BackColor = System.Drawing.Color.LightGray;
            this.btnBin8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin8.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin8.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin8.Location = new System.Drawing.Point(-2, 44);
            this.btnBin8.Name = "btnBin8";
            this.btnBin8.Size = new System.Drawing.Size(105, 36);
            this.btnBin8.TabIndex = 0;
            this.btnBin8.Text = "button 8";
            this.btnBin8.UseVisualStyleBackColor = false;
            this.btnBin8.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin8.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin0
            // 
            this.btnBin0.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin0.BackColor = System.Drawing.Color.LightGray;
            this.btnBin0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin0.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin0.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin0.Location = new System.Drawing.Point(-2, 212);
            this.btnBin0.Name = "btnBin0";
            this.btnBin0.Size = new System.Drawing.Size(105, 36);
            this.btnBin0.TabIndex = 8;
            this.btnBin0.Text = "button 0";
            this.btnBin0.UseVisualStyleBackColor = false;
            this.btnBin0.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin0.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin2
            // 
            this.btnBin2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin2.BackColor = System.Drawing.Color.LightGray;
            this.btnBin2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin2.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin2.Location = new System.Drawing.Point(-2, 170);
            this.btnBin2.Name = "btnBin2";
            this.btnBin2.Size = new System.Drawing.Size(105, 36);
            this.btnBin2.TabIndex = 6;
            this.btnBin2.Text = "button 2";
            this.btnBin2.UseVisualStyleBackColor = false;
            this.btnBin2.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin2.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin6
            // 
            this.btnBin6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin6.BackColor = System.Drawing.Color.LightGray;
            this.btnBin6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin6.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin6.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin6.Location = new System.Drawing.Point(-2, 86);
            this.btnBin6.Name = "btnBin6";
            this.btnBin6.Size = new System.Drawing.Size(105, 36);
            this.btnBin6.TabIndex = 2;
            this.btnBin6.Text = "button 6";
            this.btnBin6.UseVisualStyleBackColor = false;
            this.btnBin6.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin6.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin4
            // 
            this.btnBin4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin4.BackColor = System.Drawing.Color.LightGray;
            this.btnBin4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin4.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin4.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin4.Location = new System.Drawing.Point(-2, 128);
            this.btnBin4.Name = "btnBin4";
            this.btnBin4.Size = new System.Drawing.Size(105, 36);
            this.btnBin4.TabIndex = 4;
            this.btnBin4.Text = "button 4";
            this.btnBin4.UseVisualStyleBackColor = false;
            this.btnBin4.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin4.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin9
            // 
            this.btnBin9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin9.BackColor = System.Drawing.Color.LightGray;
            this.btnBin9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin9.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin9.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin9.Location = new System.Drawing.Point(105, 44);
            this.btnBin9.Name = "btnBin9";
            this.btnBin9.Size = new System.Drawing.Size(105, 36);
            this.btnBin9.TabIndex = 1;
            this.btnBin9.Text = "button 9";
            this.btnBin9.UseVisualStyleBackColor = false;
            this.btnBin9.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin9.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin7
            // 
            this.btnBin7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin7.BackColor = System.Drawing.Color.LightGray;
            this.btnBin7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin7.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin7.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin7.Location = new System.Drawing.Point(105, 86);
            this.btnBin7.Name = "btnBin7";
            this.btnBin7.Size = new System.Drawing.Size(105, 36);
            this.btnBin7.TabIndex = 3;
            this.btnBin7.Text = "button 7";
            this.btnBin7.UseVisualStyleBackColor = false;
            this.btnBin7.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin7.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin5
            // 
            this.btnBin5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin5.BackColor = System.Drawing.Color.LightGray;
            this.btnBin5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin5.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin5.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin5.Location = new System.Drawing.Point(105, 128);
            this.btnBin5.Name = "btnBin5";
            this.btnBin5.Size = new System.Drawing.Size(105, 36);
            this.btnBin5.TabIndex = 5;
            this.btnBin5.Text = "button 5";
            this.btnBin5.UseVisualStyleBackColor = false;
            this.btnBin5.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin5.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin3
            // 
            this.btnBin3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin3.BackColor = System.Drawing.Color.LightGray;
            this.btnBin3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin3.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin3.Location = new System.Drawing.Point(105, 170);
            this.btnBin3.Name = "btnBin3";
            this.btnBin3.Size = new System.Drawing.Size(105, 36);
            this.btnBin3.TabIndex = 7;
            this.btnBin3.Text = "button 3";
            this.btnBin3.UseVisualStyleBackColor = false;
            this.btnBin3.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin3.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin1
            // 
            this.btnBin1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin1.BackColor = System.Drawing.Color.LightGray;
            this.btnBin1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin1.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin1.Location = new System.Drawing.Point(105, 212);
            this.btnBin1.Name = "btnBin1";
            this.btnBin1.Size = new System.Drawing.Size(105, 36);
            this.btnBin1.TabIndex = 9;
            this.btnBin1.Text = "button 1";
            this.btnBin1.UseVisualStyleBackColor = false;
            this.btnBin1.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin1.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // pnlRightDisplay
            // 
            this.pnlRightDisplay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlRightDisplay.Controls.Add(this.btnBin18);
            this.pnlRightDisplay.Controls.Add(this.btnBin10);
            this.pnlRightDisplay.Controls.Add(this.btnBin12);
            this.pnlRightDisplay.Controls.Add(this.btnBin14);
            this.pnlRightDisplay.Controls.Add(this.btnBin16);
            this.pnlRightDisplay.Controls.Add(this.btnBin11);
            this.pnlRightDisplay.Controls.Add(this.btnBin13);
            this.pnlRightDisplay.Controls.Add(this.btnBin15);
            this.pnlRightDisplay.Controls.Add(this.btnBin17);
            this.pnlRightDisplay.Controls.Add(this.btnBin19);
            this.pnlRightDisplay.Location = new System.Drawing.Point(224, 33);
            this.pnlRightDisplay.Name = "pnlRightDisplay";
            this.pnlRightDisplay.Size = new System.Drawing.Size(210, 251);
            this.pnlRightDisplay.TabIndex = 1;
            // 
            // btnBin18
            // 
            this.btnBin18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin18.BackColor = System.Drawing.Color.LightGray;
            this.btnBin18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin18.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin18.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin18.Location = new System.Drawing.Point(0, 44);
            this.btnBin18.Name = "btnBin18";
            this.btnBin18.Size = new System.Drawing.Size(105, 36);
            this.btnBin18.TabIndex = 0;
            this.btnBin18.Text = "button 18";
            this.btnBin18.UseVisualStyleBackColor = false;
            this.btnBin18.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin18.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin18.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin18.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin10
            // 
            this.btnBin10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin10.BackColor = System.Drawing.Color.LightGray;
            this.btnBin10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin10.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin10.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin10.Location = new System.Drawing.Point(0, 212);
            this.btnBin10.Name = "btnBin10";
            this.btnBin10.Size = new System.Drawing.Size(105, 36);
            this.btnBin10.TabIndex = 8;
            this.btnBin10.Text = "button 10";
            this.btnBin10.UseVisualStyleBackColor = false;
            this.btnBin10.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin10.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin12
            // 
            this.btnBin12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin12.BackColor = System.Drawing.Color.LightGray;
            this.btnBin12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin12.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin12.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin12.Location = new System.Drawing.Point(0, 170);
            this.btnBin12.Name = "btnBin12";
            this.btnBin12.Size = new System.Drawing.Size(105, 36);
            this.btnBin12.TabIndex = 6;
            this.btnBin12.Text = "button 12";
            this.btnBin12.UseVisualStyleBackColor = false;
            this.btnBin12.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin12.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin12.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin14
            // 
            this.btnBin14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin14.BackColor = System.Drawing.Color.LightGray;
            this.btnBin14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin14.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin14.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin14.Location = new System.Drawing.Point(0, 128);
            this.btnBin14.Name = "btnBin14";
            this.btnBin14.Size = new System.Drawing.Size(105, 36);
            this.btnBin14.TabIndex = 4;
            this.btnBin14.Text = "button 14";
            this.btnBin14.UseVisualStyleBackColor = false;
            this.btnBin14.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin14.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin16
            // 
            this.btnBin16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin16.BackColor = System.Drawing.Color.LightGray;
            this.btnBin16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin16.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin16.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin16.Location = new System.Drawing.Point(0, 86);
            this.btnBin16.Name = "btnBin16";
            this.btnBin16.Size = new System.Drawing.Size(105, 36);
            this.btnBin16.TabIndex = 2;
            this.btnBin16.Text = "button 16";
            this.btnBin16.UseVisualStyleBackColor = false;
            this.btnBin16.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin16.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin11
            // 
            this.btnBin11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin11.BackColor = System.Drawing.Color.LightGray;
            this.btnBin11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin11.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin11.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin11.Location = new System.Drawing.Point(105, 212);
            this.btnBin11.Name = "btnBin11";
            this.btnBin11.Size = new System.Drawing.Size(105, 36);
            this.btnBin11.TabIndex = 9;
            this.btnBin11.Text = "button 11";
            this.btnBin11.UseVisualStyleBackColor = false;
            this.btnBin11.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin11.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin11.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin13
            // 
            this.btnBin13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin13.BackColor = System.Drawing.Color.LightGray;
            this.btnBin13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin13.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin13.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin13.Location = new System.Drawing.Point(105, 170);
            this.btnBin13.Name = "btnBin13";
            this.btnBin13.Size = new System.Drawing.Size(105, 36);
            this.btnBin13.TabIndex = 7;
            this.btnBin13.Text = "button 13";
            this.btnBin13.UseVisualStyleBackColor = false;
            this.btnBin13.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin13.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin15
            // 
            this.btnBin15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin15.BackColor = System.Drawing.Color.LightGray;
            this.btnBin15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin15.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin15.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin15.Location = new System.Drawing.Point(105, 128);
            this.btnBin15.Name = "btnBin15";
            this.btnBin15.Size = new System.Drawing.Size(105, 36);
            this.btnBin15.TabIndex = 5;
            this.btnBin15.Text = "button 15";
            this.btnBin15.UseVisualStyleBackColor = false;
            this.btnBin15.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin15.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin17
            // 
            this.btnBin17.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin17.BackColor = System.Drawing.Color.LightGray;
            this.btnBin17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin17.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin17.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin17.Location = new System.Drawing.Point(105, 86);
            this.btnBin17.Name = "btnBin17";
            this.btnBin17.Size = new System.Drawing.Size(105, 36);
            this.btnBin17.TabIndex = 3;
            this.btnBin17.Text = "button 17";
            this.btnBin17.UseVisualStyleBackColor = false;
            this.btnBin17.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin17.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin17.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin17.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnBin19
            // 
            this.btnBin19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBin19.BackColor = System.Drawing.Color.LightGray;
            this.btnBin19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBin19.FlatAppearance.BorderColor = System.Drawing.SystemColors.Window;
            this.btnBin19.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnBin19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DarkGray;
            this.btnBin19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBin19.Location = new System.Drawing.Point(105, 44);
            this.btnBin19.Name = "btnBin19";
            this.btnBin19.Size = new System.Drawing.Size(105, 36);
            this.btnBin19.TabIndex = 1;
            this.btnBin19.Text = "button 19";
            this.btnBin19.UseVisualStyleBackColor = false;
            this.btnBin19.MouseLeave += new System.EventHandler(this.btnZoneDayPart_MouseLeave);
            this.btnBin19.Click += new System.EventHandler(this.btnZoneDayPart_Click);
            this.btnBin19.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseDown);
            this.btnBin19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZoneDayPart_MouseUp);
            // 
            // btnConfiguration
            // 
            this.btnConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnConfiguration.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfiguration.Location = new System.Drawing.Point(12, 334);
            this.btnConfiguration.Name = "btnConfiguration";
            this.btnConfiguration.Size = new System.Drawing.Size(89, 23);
            this.btnConfiguration.TabIndex = 1;
            this.btnConfiguration.Text = "Configuration";
            this.btnConfiguration.UseVisualStyleBackColor = false;
            this.btnConfiguration.Click += new System.EventHandler(this.btnConfiguration_Click);
            // 
            // keyHoldTimer
            // 
            this.keyHoldTimer.Interval = 1000;
            this.keyHoldTimer.Tick += new System.EventHandler(this.keyHoldTimer_Tick);
            // 
            // frmMenuFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(476, 369);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(492, 408);
            this.Name = "frmMenuFile";
            this.ShowInTaskbar = false;
            this.Text = "SOLROVO - File Name.solrovo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMenuFile_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabProducts.ResumeLayout(false);
            this.panelProductInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.tabProductGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroups)).EndInit();
            this.pnlGroupInfo.ResumeLayout(false);
            this.tabDayParts.ResumeLayout(false);
            this.pnlLeftDisplay.ResumeLayout(false);
            this.pnlRightDisplay.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
