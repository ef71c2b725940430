namespace MenuConnect
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MC_frmEditCategory : System.Windows.Forms.Form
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

            //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MC_frmEditCategory));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSaveCategory = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstGroupBoxIcons = new System.Windows.Forms.ImageList(this.components);
            this.pnlEditName = new System.Windows.Forms.Panel();
            this.btnAcceptName = new System.Windows.Forms.Button();
            this.lstGroupBoxIconsBuff = new System.Windows.Forms.ImageList(this.components);
            this.txtEditName = new MenuConnect.CustomTextBox();
            this.gbEditCategory = new MenuConnect.ImageGroupBox();
            this.dgvCategoryName = new System.Windows.Forms.DataGridView();
            this.NameLable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecipeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNameLang0 = new System.Windows.Forms.Label();
            this.lblNameLang2 = new System.Windows.Forms.Label();
            this.btnNewImage = new System.Windows.Forms.Button();
            this.lblNameLang3 = new System.Windows.Forms.Label();
            this.lblCategoryImage = new System.Windows.Forms.Label();
            this.lblNameLang1 = new System.Windows.Forms.Label();
            this.picCategoryImage = new System.Windows.Forms.PictureBox();
            this.pnlEditName.SuspendLayout();
            this.gbEditCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategoryName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCategoryImage)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveCategory
            // 
            this.btnSaveCategory.BackColor = System.Drawing.Color.White;
            this.btnSaveCategory.Location = new System.Drawing.Point(266, 194);
            this.btnSaveCategory.Name = "btnSaveCategory";
            this.btnSaveCategory.Size = new System.Drawing.Size(87, 41);
            this.btnSaveCategory.TabIndex = 2;
            this.btnSaveCategory.Text = "Save Category";
            this.btnSaveCategory.UseVisualStyleBackColor = false;
            this.btnSaveCategory.Click += new System.EventHandler(this.btnSaveCategory_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(176, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 41);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lstGroupBoxIcons
            // 
            this.lstGroupBoxIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.lstGroupBoxIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.lstGroupBoxIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlEditName
            // 
            this.pnlEditName.BackColor = System.Drawing.Color.White;
            this.pnlEditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEditName.Controls.Add(this.txtEditName);
            this.pnlEditName.Controls.Add(this.btnAcceptName);
            this.pnlEditName.Location = new System.Drawing.Point(212, 135);
            this.pnlEditName.Name = "pnlEditName";
            this.pnlEditName.Size = new System.Drawing.Size(188, 111);
            this.pnlEditName.TabIndex = 3;
            this.pnlEditName.Visible = false;
            // 
            // btnAcceptName
            // 
            this.btnAcceptName.BackColor = System.Drawing.Color.White;
            this.btnAcceptName.Location = new System.Drawing.Point(126, 77);
            this.btnAcceptName.Name = "btnAcceptName";
            this.btnAcceptName.Size = new System.Drawing.Size(57, 29);
            this.btnAcceptName.TabIndex = 1;
            this.btnAcceptName.Text = "OK";
            this.btnAcceptName.UseVisualStyleBackColor = false;
            this.btnAcceptName.Click += new System.EventHandler(this.btnAcceptName_Click);
            // 
            // lstGroupBoxIconsBuff
            // 
            this.lstGroupBoxIconsBuff.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lstGroupBoxIconsBuff.ImageStream")));
            this.lstGroupBoxIconsBuff.TransparentColor = System.Drawing.Color.Transparent;
            this.lstGroupBoxIconsBuff.Images.SetKeyName(0, "SmallGroups.png");
            this.lstGroupBoxIconsBuff.Images.SetKeyName(1, "SmallLanguage.png");
            // 
            // txtEditName
            // 
            this.txtEditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEditName.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEditName.Location = new System.Drawing.Point(3, 3);
            this.txtEditName.MaxLength = 22;
            this.txtEditName.Multiline = true;
            this.txtEditName.Name = "txtEditName";
            this.txtEditName.Size = new System.Drawing.Size(180, 68);
            this.txtEditName.TabIndex = 0;
            this.txtEditName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtEditName.WordWrap = false;
            this.txtEditName.TextChanged += new System.EventHandler(this.txtEditName_TextChanged);
            this.txtEditName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEditName_KeyDown);
            this.txtEditName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEditName_KeyPress);
            // 
            // gbEditCategory
            // 
            this.gbEditCategory.BackColor = System.Drawing.Color.White;
            this.gbEditCategory.Controls.Add(this.dgvCategoryName);
            this.gbEditCategory.Controls.Add(this.lblNameLang0);
            this.gbEditCategory.Controls.Add(this.lblNameLang2);
            this.gbEditCategory.Controls.Add(this.btnNewImage);
            this.gbEditCategory.Controls.Add(this.lblNameLang3);
            this.gbEditCategory.Controls.Add(this.lblCategoryImage);
            this.gbEditCategory.Controls.Add(this.lblNameLang1);
            this.gbEditCategory.Controls.Add(this.picCategoryImage);
            this.gbEditCategory.ForeColor = System.Drawing.Color.Blue;
            this.gbEditCategory.Image = null;
            this.gbEditCategory.Location = new System.Drawing.Point(12, 2);
            this.gbEditCategory.Name = "gbEditCategory";
            this.gbEditCategory.Size = new System.Drawing.Size(536, 186);
            this.gbEditCategory.TabIndex = 0;
            this.gbEditCategory.TabStop = false;
            this.gbEditCategory.Text = "CATEGORY INFORMATION";
            // 
            // dgvCategoryName
            // 
            this.dgvCategoryName.AllowUserToAddRows = false;
            this.dgvCategoryName.AllowUserToDeleteRows = false;
            this.dgvCategoryName.AllowUserToResizeColumns = false;
            this.dgvCategoryName.AllowUserToResizeRows = false;
            this.dgvCategoryName.BackgroundColor = System.Drawing.Color.White;
            this.dgvCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCategoryName.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCategoryName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCategoryName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCategoryName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameLable,
            this.RecipeName});
            this.dgvCategoryName.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCategoryName.EnableHeadersVisualStyles = false;
            this.dgvCategoryName.GridColor = System.Drawing.Color.Gray;
            this.dgvCategoryName.Location = new System.Drawing.Point(116, 60);
            this.dgvCategoryName.MultiSelect = false;
            this.dgvCategoryName.Name = "dgvCategoryName";
            this.dgvCategoryName.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvCategoryName.RowHeadersVisible = false;
            this.dgvCategoryName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCategoryName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCategoryName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCategoryName.ShowCellErrors = false;
            this.dgvCategoryName.ShowEditingIcon = false;
            this.dgvCategoryName.ShowRowErrors = false;
            this.dgvCategoryName.Size = new System.Drawing.Size(256, 89);
            this.dgvCategoryName.StandardTab = true;
            this.dgvCategoryName.TabIndex = 1;
            this.dgvCategoryName.TabStop = false;
            this.dgvCategoryName.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvCategoryName_Paint);
            this.dgvCategoryName.SelectionChanged += new System.EventHandler(this.dgvCategoryName_SelectionChanged);
            // 
            // NameLable
            // 
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            this.NameLable.DefaultCellStyle = dataGridViewCellStyle3;
            this.NameLable.HeaderText = "NameLable";
            this.NameLable.Name = "NameLable";
            this.NameLable.Width = 115;
            // 
            // RecipeName
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.RecipeName.DefaultCellStyle = dataGridViewCellStyle2;
            this.RecipeName.HeaderText = "CategoryName";
            this.RecipeName.Name = "RecipeName";
            this.RecipeName.Width = 140;
            // 
            // lblNameLang0
            // 
            this.lblNameLang0.ForeColor = System.Drawing.Color.Blue;
            this.lblNameLang0.Location = new System.Drawing.Point(32, 61);
            this.lblNameLang0.Name = "lblNameLang0";
            this.lblNameLang0.Size = new System.Drawing.Size(83, 21);
            this.lblNameLang0.TabIndex = 4;
            this.lblNameLang0.Text = "ENGLISH";
            this.lblNameLang0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNameLang2
            // 
            this.lblNameLang2.ForeColor = System.Drawing.Color.Blue;
            this.lblNameLang2.Location = new System.Drawing.Point(32, 105);
            this.lblNameLang2.Name = "lblNameLang2";
            this.lblNameLang2.Size = new System.Drawing.Size(83, 21);
            this.lblNameLang2.TabIndex = 6;
            this.lblNameLang2.Text = "ESPAÑOL";
            this.lblNameLang2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNewImage
            // 
            this.btnNewImage.BackColor = System.Drawing.Color.White;
            this.btnNewImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNewImage.BackgroundImage")));
            this.btnNewImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNewImage.ForeColor = System.Drawing.Color.Black;
            this.btnNewImage.Location = new System.Drawing.Point(413, 136);
            this.btnNewImage.Name = "btnNewImage";
            this.btnNewImage.Size = new System.Drawing.Size(70, 44);
            this.btnNewImage.TabIndex = 2;
            this.btnNewImage.UseVisualStyleBackColor = false;
            this.btnNewImage.Click += new System.EventHandler(this.btnNewImage_Click);
            // 
            // lblNameLang3
            // 
            this.lblNameLang3.ForeColor = System.Drawing.Color.Blue;
            this.lblNameLang3.Location = new System.Drawing.Point(32, 127);
            this.lblNameLang3.Name = "lblNameLang3";
            this.lblNameLang3.Size = new System.Drawing.Size(83, 21);
            this.lblNameLang3.TabIndex = 0;
            this.lblNameLang3.Text = "ITALIANO";
            this.lblNameLang3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCategoryImage
            // 
            this.lblCategoryImage.ForeColor = System.Drawing.Color.Blue;
            this.lblCategoryImage.Location = new System.Drawing.Point(366, 42);
            this.lblCategoryImage.Name = "lblCategoryImage";
            this.lblCategoryImage.Size = new System.Drawing.Size(164, 15);
            this.lblCategoryImage.TabIndex = 3;
            this.lblCategoryImage.Tag = "CATEGORY IMAGE";
            this.lblCategoryImage.Text = "ИЗОБРАЖЕНИЕ КАТЕГОРИИ";
            this.lblCategoryImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNameLang1
            // 
            this.lblNameLang1.ForeColor = System.Drawing.Color.Blue;
            this.lblNameLang1.Location = new System.Drawing.Point(32, 82);
            this.lblNameLang1.Name = "lblNameLang1";
            this.lblNameLang1.Size = new System.Drawing.Size(83, 21);
            this.lblNameLang1.TabIndex = 5;
            this.lblNameLang1.Text = "PORTUGUÊS";
            this.lblNameLang1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picCategoryImage
            // 
            this.picCategoryImage.BackColor = System.Drawing.SystemColors.ControlDark;
            this.picCategoryImage.Location = new System.Drawing.Point(413, 60);
            this.picCategoryImage.Name = "picCategoryImage";
            this.picCategoryImage.Size = new System.Drawing.Size(70, 70);
            this.picCategoryImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCategoryImage.TabIndex = 12;
            this.picCategoryImage.TabStop = false;
            // 
            // MC_frmEditCategory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 247);
            this.Controls.Add(this.btnSaveCategory);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlEditName);
            this.Controls.Add(this.gbEditCategory);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MC_frmEditCategory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "3";
            this.Text = "New / Edit Category";
            this.pnlEditName.ResumeLayout(false);
            this.pnlEditName.PerformLayout();
            this.gbEditCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategoryName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCategoryImage)).EndInit();
            this.ResumeLayout(false);

        }


        private Button btnNewImage;
        private Label lblCategoryImage;
        private PictureBox picCategoryImage;
        private System.Windows.Forms.Button btnSaveCategory;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgvCategoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameLable;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecipeName;
        private ImageGroupBox gbEditCategory;
        private System.Windows.Forms.Label lblNameLang2;
        private System.Windows.Forms.Label lblNameLang3;
        private System.Windows.Forms.Label lblNameLang1;
        private System.Windows.Forms.ImageList lstGroupBoxIcons;
        ImageList lstGroupBoxIconsBuff;
        private System.Windows.Forms.Panel pnlEditName;
        private CustomTextBox txtEditName;
        private System.Windows.Forms.Button btnAcceptName;
        private System.Windows.Forms.Label lblNameLang0;
    }
}
