/*
 * Shows a dialog where the user builds a recipe's list of up to four mixins by choosing from the
 * full mixin table. The left list shows each mixin from arstCBRMixins up to NumMixins. The right
 * list shows the recipe slots in arucRecipeMixins, which end at the first 255 or 254. The add and
 * remove buttons change both the right list and that byte array in place, so the caller's array
 * holds the result after the dialog closes. After the lists are filled, the title and Close button
 * text are read from a language database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

namespace MenuConnect
{
	public class ES_frmEditMixinsList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader items;
		private System.Windows.Forms.ListView lstViewRecipeMixins;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ImageList lstCBRMixinsIcons;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList lstRecipeMixinsIcons;
		private System.Windows.Forms.ListView lstViewCBRMixins;
		private System.Windows.Forms.Button btnAdd;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Full mixin table; a mixin's position here is its id in the recipe slots and its row in
		/// the left list.
		/// </summary>
		private ES_MIXIN[] arstCBRMixins;
		/// <summary>
		/// Recipe slots, of which only the first four are read; each byte is an index into
		/// arstCBRMixins, and 255 or 254 marks an empty slot. Because the caller's array reference
		/// is stored, every edit here changes the caller's data.
		/// </summary>
		private byte[] arucRecipeMixins;
		private Bitmap[] arimgCBRIcons;
		private ES_MENU_COUNT stCBRMenuCounts;
		private ES_CONFIGURATION stCBRConfig;
		private string szLanguage;
		private string szApplicationPath;
		private OleDbConnection LanguageDBConnection;
		private OleDbCommand OLEDBCommand;
		private OleDbDataReader OLEDBReader;

		public ES_frmEditMixinsList(ES_MIXIN[] _arstCBRMixins,
		                            byte[] _arucRecipeMixins,
		                            Bitmap[] _arimgCBRIcons,
		                            ES_MENU_COUNT _stCBRMenuCounts,
		                            ES_CONFIGURATION _stCBRConfig,
		                            string szViewLanguage)
		{
			// Stays false if InitializeComponent or vInitialization throws, so the finally block
			// disposes the half-built form while the exception still propagates.
			bool bConstructed = false;

			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				arstCBRMixins = _arstCBRMixins;
				arucRecipeMixins = _arucRecipeMixins;
				arimgCBRIcons = _arimgCBRIcons;
				stCBRMenuCounts = _stCBRMenuCounts;
				stCBRConfig = _stCBRConfig;
				szLanguage = szViewLanguage;

				vInitialization();
				bConstructed = true;
			}
			finally
			{
				if(!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditMixinsList));
			this.items = new System.Windows.Forms.ColumnHeader();
			this.lstViewRecipeMixins = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lstRecipeMixinsIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstCBRMixinsIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lstViewCBRMixins = new System.Windows.Forms.ListView();
			this.btnAdd = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// items
			//
			this.items.Width = 194;
			//
			// lstViewRecipeMixins
			//
			this.lstViewRecipeMixins.BackColor = System.Drawing.Color.White;
			this.lstViewRecipeMixins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader2});
			this.lstViewRecipeMixins.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstViewRecipeMixins.FullRowSelect = true;
			this.lstViewRecipeMixins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewRecipeMixins.HideSelection = false;
			this.lstViewRecipeMixins.Location = new System.Drawing.Point(291, 12);
			this.lstViewRecipeMixins.MultiSelect = false;
			this.lstViewRecipeMixins.Name = "lstViewRecipeMixins";
			this.lstViewRecipeMixins.Size = new System.Drawing.Size(215, 268);
			this.lstViewRecipeMixins.SmallImageList = this.lstRecipeMixinsIcons;
			this.lstViewRecipeMixins.TabIndex = 25;
			this.lstViewRecipeMixins.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewRecipeMixins.UseCompatibleStateImageBehavior = false;
			this.lstViewRecipeMixins.View = System.Windows.Forms.View.Details;
			this.lstViewRecipeMixins.SelectedIndexChanged += new System.EventHandler(this.lstViewRecipeMixins_SelectedIndexChanged);
			this.lstViewRecipeMixins.Enter += new System.EventHandler(this.lstViewRecipeMixins_Enter);
			//
			// columnHeader2
			//
			this.columnHeader2.Width = 194;
			//
			// lstRecipeMixinsIcons
			//
			this.lstRecipeMixinsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstRecipeMixinsIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstRecipeMixinsIcons.TransparentColor = System.Drawing.Color.Transparent;
			//
			// lstCBRMixinsIcons
			//
			this.lstCBRMixinsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstCBRMixinsIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstCBRMixinsIcons.TransparentColor = System.Drawing.Color.Transparent;
			//
			// btnRemove
			//
			this.btnRemove.BackColor = System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(233, 77);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(52, 49);
			this.btnRemove.Text = "<<";
			this.btnRemove.TabIndex = 22;
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 286);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Close";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// lstViewCBRMixins
			//
			this.lstViewCBRMixins.BackColor = System.Drawing.Color.White;
			this.lstViewCBRMixins.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.items});
			this.lstViewCBRMixins.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstViewCBRMixins.FullRowSelect = true;
			this.lstViewCBRMixins.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewCBRMixins.HideSelection = false;
			this.lstViewCBRMixins.Location = new System.Drawing.Point(12, 12);
			this.lstViewCBRMixins.MultiSelect = false;
			this.lstViewCBRMixins.Name = "lstViewCBRMixins";
			this.lstViewCBRMixins.Size = new System.Drawing.Size(215, 268);
			this.lstViewCBRMixins.SmallImageList = this.lstCBRMixinsIcons;
			this.lstViewCBRMixins.TabIndex = 23;
			this.lstViewCBRMixins.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewCBRMixins.UseCompatibleStateImageBehavior = false;
			this.lstViewCBRMixins.View = System.Windows.Forms.View.Details;
			this.lstViewCBRMixins.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRMixins_SelectedIndexChanged);
			this.lstViewCBRMixins.Enter += new System.EventHandler(this.lstViewCBRMixins_Enter);
			//
			// btnAdd
			//
			this.btnAdd.BackColor = System.Drawing.Color.White;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAdd.Enabled = false;
			this.btnAdd.Location = new System.Drawing.Point(233, 165);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(52, 49);
			this.btnAdd.Text = ">>";
			this.btnAdd.TabIndex = 24;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			//
			// ES_frmEditMixinsList
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(518, 330);
			this.Controls.Add(this.lstViewRecipeMixins);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lstViewCBRMixins);
			this.Controls.Add(this.btnAdd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ES_frmEditMixinsList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Mixins List";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Fills both lists first, because vSetLanguage only sets text and needs no list data.
		/// </summary>
		private void vInitialization()
		{
			vLoadCBRMixins();
			vLoadRecipeMixins();

			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			int nLastIndex = szApplicationPath.LastIndexOf('\\');
			// Keeps everything up to and including the last backslash, so "folder\app.exe" becomes
			// "folder\", and the relative database path is appended to that folder.
			szApplicationPath = szApplicationPath.Remove(nLastIndex + 1 );
			LanguageDBConnection .ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " +
				szApplicationPath + "ES\\AppDatabase\\ES_Language.mdb";
			vSetLanguage();
		}

		/// <summary>
		/// If Open fails, the message is shown and each szGetText call then fails and falls back to
		/// its id, so the title becomes "ES_frmEditMixinsList" and the button reads "btnCancel".
		/// </summary>
		private void vSetLanguage()
		{
			string szFormTitle = null;
			Exception myexception = null;

			try
			{
				LanguageDBConnection.Open();
			}
			catch(Exception e)
			{
				myexception = e;
				MessageBox.Show(myexception.Message);
			}

			szFormTitle = szGetText(szLanguage, this.Name);

			btnCancel.Text = szGetText(szLanguage, btnCancel.Name);

			// The last szGetText call leaves its reader open, so it is closed here before the
			// connection.
			if(OLEDBReader != null && OLEDBReader.IsClosed == false)
			{
				OLEDBReader.Close();
			}

			LanguageDBConnection.Close();

			// Settings window title(Use same language as current main form language).
			this.Text = szFormTitle;
		}

		/// <summary>
		/// Looks up one translation in the table named after the language, with any ']' doubled so
		/// the name stays inside brackets. The row key is "11:" plus the control name. Any failure,
		/// such as no matching row, a closed connection or a non-string value, returns szTextId
		/// unchanged.
		/// </summary>
		private string szGetText(string szLanguage, string szTextId)
		{
			string strTranslation = null;

			try
			{
				// Closes the reader left over from the previous lookup before running a new
				// command on the same connection.
				if(OLEDBReader != null && OLEDBReader.IsClosed == false)
				{
					OLEDBReader.Close();
				}

				OLEDBCommand = new OleDbCommand("SELECT textTranslation " +
					"FROM [" + szLanguage.Replace("]", "]]") + "] WHERE (" + "ObjectId"+ "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "11:" + szTextId);

				OLEDBReader = OLEDBCommand.ExecuteReader();

				OLEDBReader.Read();

				strTranslation = OLEDBReader.GetString(0);
			}
			catch(Exception)
			{
				strTranslation = szTextId;
			}

			return strTranslation;
		}


		private void vLoadCBRMixins()
		{
			int nMixinCount;
			string szMixinName = null;

			lstViewCBRMixins.BeginUpdate();
			lstCBRMixinsIcons.Images.Clear();
			lstViewCBRMixins.Items.Clear();

			// Row i uses image i, so a left-list row index equals the mixin index; btnAdd relies
			// on this when it stores the selected row index as a mixin id.
			for(nMixinCount = 0; nMixinCount < stCBRMenuCounts.NumMixins; nMixinCount++)
			{
				int index = arstCBRMixins[nMixinCount].IconIndex;
				lstCBRMixinsIcons.Images.Add(arimgCBRIcons[index]);
				szMixinName = arstCBRMixins[nMixinCount].Name[stCBRConfig.CurrentLanguage];
				lstViewCBRMixins.Items.Add(szMixinName, nMixinCount);
			}

			// Uses a narrower column once there are more than five rows.
			if(lstViewCBRMixins.Items.Count > 5)
			{
				lstViewCBRMixins.Columns[0].Width = 194;
			}
			else
			{
				lstViewCBRMixins.Columns[0].Width = 211;
			}

			lstViewCBRMixins.EndUpdate();
		}

		private void vLoadRecipeMixins()
		{
			int nMixinCount;
			byte ucRecipeMixinIndex;
			string szMixinName = null;

			lstViewRecipeMixins.BeginUpdate();
			lstRecipeMixinsIcons.Images.Clear();
			lstViewRecipeMixins.Items.Clear();

			// Reads at most four slots and stops at the first empty marker. For example, slots {3,
			// 0, 255, …} give two rows, mixin 3 then mixin 0, with images 0 and 1.
			for(nMixinCount = 0; nMixinCount < 4; nMixinCount++)
			{
				ucRecipeMixinIndex = arucRecipeMixins[nMixinCount];

				if(ucRecipeMixinIndex == 255 || ucRecipeMixinIndex == 254)
				{
					break;
				}

				int index = arstCBRMixins[ucRecipeMixinIndex].IconIndex;
				lstRecipeMixinsIcons.Images.Add(arimgCBRIcons[index]);
				szMixinName = arstCBRMixins[ucRecipeMixinIndex].Name[stCBRConfig.CurrentLanguage];
				lstViewRecipeMixins.Items.Add(szMixinName, nMixinCount);
			}
			if(lstViewRecipeMixins.Items.Count > 5)
			{
				lstViewRecipeMixins.Columns[0].Width = 194;
			}
			else
			{
				lstViewRecipeMixins.Columns[0].Width = 211;
			}
			
			lstViewRecipeMixins.EndUpdate();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(lstViewRecipeMixins.SelectedItems.Count <= 0)
			{
				return;
			}

			int nSelectedIndex;
			int nCount;
			int nLastRecipeMixinIndex;

			// Keeps three things aligned: the row, its image and its array slot are removed at the
			// same index.
			nSelectedIndex = lstViewRecipeMixins.SelectedItems[0].Index;
			nLastRecipeMixinIndex = lstViewRecipeMixins.Items.Count - 1;

			lstViewRecipeMixins.BeginUpdate();
			lstViewRecipeMixins.Items.RemoveAt(nSelectedIndex);
			lstRecipeMixinsIcons.Images.RemoveAt(nSelectedIndex);

			for(nCount = nSelectedIndex; nCount < nLastRecipeMixinIndex; nCount++)
			{
				arucRecipeMixins[nCount] = arucRecipeMixins[nCount+1];
				lstViewRecipeMixins.Items[nCount].ImageIndex = nCount;
			}

			lstViewRecipeMixins.EndUpdate();

			arucRecipeMixins[nLastRecipeMixinIndex] = 255;
			btnAdd.Enabled = false;
			btnRemove.Enabled = false;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int nCount, nSelectedIndex, nNewImageIndex;
			string szMixinName = null;

			szMixinName = "";

			if(lstViewCBRMixins.SelectedItems.Count <= 0)
			{
				return;
			}

			// The recipe holds at most four mixins, which matches the four slots read by
			// vLoadRecipeMixins.
			if(lstViewRecipeMixins.Items.Count >= 4)
			{
				return;
			}

			nSelectedIndex = lstViewCBRMixins.SelectedItems[0].Index;

			// Returns without change if the selected mixin id already sits in a used slot, so a
			// mixin appears at most once.
			for(nCount = 0; nCount < lstViewRecipeMixins.Items.Count; nCount++)
			{
				if(nSelectedIndex == arucRecipeMixins[nCount])
				{
					return;
				}
			}


			// The new row goes at the end, so its image index equals the current row count.
			nNewImageIndex = lstViewRecipeMixins.Items.Count;

			lstViewRecipeMixins.BeginUpdate();
			lstRecipeMixinsIcons.Images.Add(lstCBRMixinsIcons.Images[nSelectedIndex]);
			szMixinName = lstViewCBRMixins.Items[nSelectedIndex].Text;
			lstViewRecipeMixins.Items.Add(szMixinName, nNewImageIndex);
			lstViewRecipeMixins.Items[nNewImageIndex].Selected = true;
			lstViewRecipeMixins.Items[nNewImageIndex].EnsureVisible();
			lstViewRecipeMixins.Focus();
			lstViewRecipeMixins.EndUpdate();
			if(lstViewRecipeMixins.Items.Count > 6)
			{
				lstViewRecipeMixins.Columns[0].Width = 194;
			}
			else
			{
				lstViewRecipeMixins.Columns[0].Width = 211;
			}
			btnAdd.Enabled = false;
			btnRemove.Enabled = true;

			// Writes the mixin id into the first empty slot. For example, with slots {3, 255, 255,
			// 255}, adding left row 5 gives {3, 5, 255, 255}.
			for(nCount = 0; nCount < 4; nCount++)
			{
				if(arucRecipeMixins[nCount] == 255 || arucRecipeMixins[nCount] == 254)
				{
					arucRecipeMixins[nCount] = (byte)nSelectedIndex;
					break;
				}
			}
		}

		/// <summary>
		/// Enables Add only while a left-list row is selected. Remove stays off because the other
		/// list's selection is cleared when this list gets focus.
		/// </summary>
		private void lstViewCBRMixins_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lstViewCBRMixins.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = true;
				btnRemove.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the right-list selection on entry, so only one list holds a selection and the
		/// button states follow that list.
		/// </summary>
		private void lstViewCBRMixins_Enter(object sender, System.EventArgs e)
		{
			if(lstViewRecipeMixins.SelectedItems.Count > 0)
			{
				lstViewRecipeMixins.SelectedItems[0].Selected = false;
			}
		}

		/// <summary>
		/// Enables Remove only while a recipe row is selected.
		/// </summary>
		private void lstViewRecipeMixins_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lstViewRecipeMixins.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = true;
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
			}
		}

		/// <summary>
		/// Clears the left-list selection on entry, for the same reason as lstViewCBRMixins_Enter.
		/// </summary>
		private void lstViewRecipeMixins_Enter(object sender, System.EventArgs e)
		{
			if(lstViewCBRMixins.SelectedItems.Count > 0)
			{
				lstViewCBRMixins.SelectedItems[0].Selected = false;
			}
		}

	}
}
