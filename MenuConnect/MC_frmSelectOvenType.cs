/*
 * A modal dialog that lets the user pick an oven model from a fixed list and writes that choice
 * into the oven configuration object passed in by the caller. On construction it builds its
 * controls, loads the caption and button labels from an Access database beside the executable,
 * fills the list with nine rows and scales every control by the module's horizontal and vertical
 * factors. Pressing Select or double-clicking a row turns the selected row index into a model
 * name, and for some rows a radiant value, then closes the dialog with OK. Cancel closes it
 * without changing the configuration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MenuConnect
{
	public class MC_frmSelectOvenType : Form
	{
		private Button btnCancel;

		private Button btnSelect;

		public ListView lstOvenTypes;

		private ColumnHeader colLanguages;

		private IContainer components;

		private string szLanguage;

		private MC_OVEN_CONFIGURATION clsOven;

		private string szApplicationPath;

		private System.Data.OleDb.OleDbConnection LanguageDBConnection;

		private System.Data.OleDb.OleDbCommand OLEDBCommand;

		private System.Data.OleDb.OleDbDataReader OLEDBReader;

		/// <summary>
		/// The nine placeholder rows added here are cleared and replaced in vInitialization. Select
		/// starts disabled and carries DialogResult.OK, so a click on it closes the dialog with OK
		/// after its handler runs.
		/// </summary>
		private void InitializeComponent()
		{
			ListViewItem listViewItem = new ListViewItem("1");
			ListViewItem listViewItem2 = new ListViewItem("1");
			ListViewItem listViewItem3 = new ListViewItem("1");
			ListViewItem listViewItem4 = new ListViewItem("1");
			ListViewItem listViewItem5 = new ListViewItem("1");
			ListViewItem listViewItem6 = new ListViewItem("2");
			ListViewItem listViewItem7 = new ListViewItem("2");
			ListViewItem listViewItem8 = new ListViewItem("2");
			ListViewItem listViewItem9 = new ListViewItem("");
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MC_frmSelectOvenType));
			this.btnCancel = new Button();
			this.btnSelect = new Button();
			this.lstOvenTypes = new ListView();
			this.colLanguages = new ColumnHeader();
			base.SuspendLayout();
			this.btnCancel.BackColor = Color.White;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(12, 159);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnSelect.BackColor = Color.White;
			this.btnSelect.DialogResult = DialogResult.OK;
			this.btnSelect.Enabled = false;
			this.btnSelect.Location = new Point(93, 159);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new Size(75, 28);
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "Select";
			this.btnSelect.UseVisualStyleBackColor = false;
			this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
			this.lstOvenTypes.BackColor = SystemColors.Window;
			this.lstOvenTypes.Columns.AddRange(new ColumnHeader[]
			{
				this.colLanguages
			});
			this.lstOvenTypes.FullRowSelect = true;
			this.lstOvenTypes.HeaderStyle = ColumnHeaderStyle.None;
			this.lstOvenTypes.HideSelection = false;
			this.lstOvenTypes.Items.AddRange(new ListViewItem[]
			{
				listViewItem,
				listViewItem2,
				listViewItem3,
				listViewItem4,
				listViewItem5,
				listViewItem6,
				listViewItem7,
				listViewItem8,
				listViewItem9
			});
			this.lstOvenTypes.Location = new Point(12, 12);
			this.lstOvenTypes.MultiSelect = false;
			this.lstOvenTypes.Name = "lstOvenTypes";
			this.lstOvenTypes.Size = new Size(156, 141);
			this.lstOvenTypes.TabIndex = 0;
			this.lstOvenTypes.TileSize = new Size(218, 50);
			this.lstOvenTypes.UseCompatibleStateImageBehavior = false;
			this.lstOvenTypes.View = View.Details;
			this.lstOvenTypes.MouseDoubleClick += new MouseEventHandler(this.lstOvenTypes_MouseDoubleClick);
			this.lstOvenTypes.SelectedIndexChanged += new EventHandler(this.lstOvenTypes_SelectedIndexChanged);
			this.colLanguages.Text = "Languages";
			this.colLanguages.Width = 134;
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new Size(180, 199);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSelect);
			base.Controls.Add(this.lstOvenTypes);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MC_frmSelectOvenType";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "MC_frmSelectOvenType";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// If any step throws, the partly built form is disposed before the exception is rethrown.
		/// szLanguage is assigned before vInitialization because vSetLanguage reads it.
		/// </summary>
		public MC_frmSelectOvenType(string szViewLanguage, MC_OVEN_CONFIGURATION _clsOven)
		{
			try
			{
				this.InitializeComponent();
				this.clsOven = _clsOven;
				this.szLanguage = szViewLanguage;
				this.vInitialization();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		private void vInitialization()
		{
			this.LanguageDBConnection = new System.Data.OleDb.OleDbConnection();
			this.szApplicationPath = Application.ExecutablePath;
			// Cutting just after the last backslash keeps the folder with its trailing separator,
			// e.g. "D:\Tools\app.exe" becomes "D:\Tools\", so the relative database path can be
			// appended directly.
			int num = this.szApplicationPath.LastIndexOf('\\');
			this.szApplicationPath = this.szApplicationPath.Remove(num + 1);
			this.LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + this.szApplicationPath + "MC\\AppDatabase\\MC_Language.mdb";
			this.vSetLanguage();
			this.lstOvenTypes.Items.Clear();
			this.lstOvenTypes.Items.Add("eikon e1s");
			this.lstOvenTypes.Items.Add("eikon e2");
			this.lstOvenTypes.Items.Add("eikon e2s");
			this.lstOvenTypes.Items.Add("eikon e3");
			this.lstOvenTypes.Items.Add("eikon e4");
			this.lstOvenTypes.Items.Add("eikon e4s");
			this.lstOvenTypes.Items.Add("eikon e5");
			this.lstOvenTypes.Items.Add("eikon e6");
			this.lstOvenTypes.Items.Add("eikon e6" + " wIR");
			// With the nine rows above, this test is always true and the width is 135 before
			// scaling.
			if (this.lstOvenTypes.Items.Count > 8)
			{
				this.lstOvenTypes.Columns[0].Width = 135;
			}
			else
			{
				this.lstOvenTypes.Columns[0].Width = 152;
			}
			this.lstOvenTypes.EndUpdate();
			// Without visual styles, the white backgrounds are replaced with the system control
			// colour.
			if (!System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
			{
				this.BackColor = SystemColors.Control;
				this.btnCancel.BackColor = SystemColors.Control;
				this.btnSelect.BackColor = SystemColors.Control;
			}
			this.vUiDpiScale();
		}

		/// <summary>
		/// A failed Open only shows a message; each following lookup then throws inside szGetText
		/// and falls back to the control's name. The form caption is looked up by the form's Name.
		/// </summary>
		private void vSetLanguage()
		{
			string value = "";
			Exception ex = null;
			try
			{
				this.LanguageDBConnection.Open();
			}
			catch (Exception ex2)
			{
				ex = ex2;
				MessageBox.Show(ex.Message);
			}
			value = this.szGetText(this.szLanguage, base.Name);
			this.btnSelect.Text = this.szGetText(this.szLanguage, this.btnSelect.Name);
			this.btnCancel.Text = this.szGetText(this.szLanguage, this.btnCancel.Name);
			this.Text = value;
			// Only the reader left by the last szGetText call is closed here, before the
			// connection closes.
			if (this.OLEDBReader != null && !this.OLEDBReader.IsClosed)
			{
				this.OLEDBReader.Close();
			}
			this.LanguageDBConnection.Close();
		}

		/// <summary>
		/// The language selects a column, and any ']' in it is doubled so the name stays inside its
		/// brackets. Rows are keyed by "19:" plus the control name, e.g. "19:btnSelect". Any
		/// exception, such as no matching row, a missing column or a closed connection, returns
		/// szTextId unchanged.
		/// </summary>
		private string szGetText(string szLanguage, string szTextId)
		{
			string result;
			try
			{
				this.OLEDBCommand = new System.Data.OleDb.OleDbCommand(string.Concat(new string[]
				{
					"SELECT [",
					szLanguage.Replace("]", "]]"),
					"] FROM ",
					"UI_Languages",
					" WHERE (",
					"ObjectId",
					"= ?)"
				}), this.LanguageDBConnection);
				this.OLEDBCommand.Parameters.AddWithValue("@ObjectId", "19:" + szTextId);
				this.OLEDBReader = this.OLEDBCommand.ExecuteReader();
				this.OLEDBReader.Read();
				result = this.OLEDBReader.GetString(0);
			}
			catch (Exception)
			{
				result = szTextId;
			}
			return result;
		}

		/// <summary>
		/// Each width, height and position is multiplied by its factor and then truncated by the
		/// int cast. For example, a width of 75 at 1.25 becomes 93, and the column width of 135
		/// becomes 168.
		/// </summary>
		private void vUiDpiScale()
		{
			float fhorizontalScale = Module1.fGetHorizontalScale();
			float fverticalScale = Module1.fGetVerticalScale();
			Size size = new Size();
			Point loc = default(Point);
			size.Width = (int)((double)this.Size.Width * fhorizontalScale);
			size.Height = (int)((double)this.Size.Height * fverticalScale);
			this.Size = size;
			size.Width = (int)((double)this.btnCancel.Size.Width * fhorizontalScale);
			size.Height = (int)((double)this.btnCancel.Size.Height * fverticalScale);
			this.btnCancel.Size = size;
			loc.X = (int)((double)this.btnCancel.Location.X * fhorizontalScale);
			loc.Y = (int)((double)this.btnCancel.Location.Y * fverticalScale);
			this.btnCancel.Location = loc;
			size.Width = (int)((double)this.btnSelect.Size.Width * fhorizontalScale);
			size.Height = (int)((double)this.btnSelect.Size.Height * fverticalScale);
			this.btnSelect.Size = size;
			loc.X = (int)((double)this.btnSelect.Location.X * fhorizontalScale);
			loc.Y = (int)((double)this.btnSelect.Location.Y * fverticalScale);
			this.btnSelect.Location = loc;
			size.Width = (int)((double)this.lstOvenTypes.Size.Width * fhorizontalScale);
			size.Height = (int)((double)this.lstOvenTypes.Size.Height * fverticalScale);
			this.lstOvenTypes.Size = size;
			this.lstOvenTypes.Columns[0].Width = (int)((double)this.lstOvenTypes.Columns[0].Width * fhorizontalScale);
			loc.X = (int)((double)this.lstOvenTypes.Location.X * fhorizontalScale);
			loc.Y = (int)((double)this.lstOvenTypes.Location.Y * fverticalScale);
			this.lstOvenTypes.Location = loc;
		}

		/// <summary>
		/// Rows 7 and 8 both set "eikon e6" and are told apart by udwRadiantInstalled being 1 or 2.
		/// Row 1 also sets 1, and the other rows leave that field as it was. If nothing is
		/// selected, nothing changes.
		/// </summary>
		private void vOvenTypeSelected()
		{
			if (this.lstOvenTypes.SelectedItems.Count > 0)
			{
				int index = this.lstOvenTypes.SelectedItems[0].Index;
				switch (index)
				{
				case 0:
					this.clsOven.OvenModel = "eikon e1s";
					break;
				case 1:
					this.clsOven.OvenModel = "eikon e2";
					this.clsOven.udwRadiantInstalled = 1u;
					break;
				case 2:
					this.clsOven.OvenModel = "eikon e2s";
					break;
				case 3:
					this.clsOven.OvenModel = "eikon e3";
					break;
				case 4:
					this.clsOven.OvenModel = "eikon e4";
					break;
				case 5:
					this.clsOven.OvenModel = "eikon e4s";
					break;
				case 6:
					this.clsOven.OvenModel = "eikon e5";
					break;
				case 7:
					this.clsOven.OvenModel = "eikon e6";
					this.clsOven.udwRadiantInstalled = 1u;
					break;
				case 8:
					this.clsOven.OvenModel = "eikon e6";
					this.clsOven.udwRadiantInstalled = 2u;
					break;
				default:
					return;
				}
				// Setting DialogResult is what closes the dialog after a double-click, because no
				// button result applies in that case.
				this.DialogResult = DialogResult.OK;
			}
		}

		private void btnSelect_Click(object sender, EventArgs e)
		{
			this.vOvenTypeSelected();
		}

		private void lstOvenTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Select is enabled on the first selection change and is not disabled again here.
			this.btnSelect.Enabled = true;
		}

		private void lstOvenTypes_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.vOvenTypeSelected();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally block makes sure the base Form is disposed even if disposing the
				// components throws.
				try
				{
					if (this.components != null)
					{
						this.components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
