/*
 * Provides a dialog where the user builds a recipe's flavor list of at most three entries, picking
 * them from all configured flavors. The left list is filled from arstCBRFlavors, and the right
 * list from the caller's arucRecipeFlavors byte array. The add, remove, swap and move handlers
 * edit the right list and that array together. Because the form keeps the caller's array
 * reference, the caller sees the edits in its own array. Each row's position in the left list
 * equals its flavor index, and that index is the value stored in the byte array. The title and
 * Close text are read from a Jet language database, and the control names are used when a lookup
 * fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Text;
using System.Timers;
using System.Data;
using System.Data.OleDb;

namespace MenuConnect
{
	/// <summary>
	/// Summary description for ES_frmEditFlavorsList.
	/// </summary>
	public class ES_frmEditFlavorsList : Form
	{
		private System.Windows.Forms.ListView lstViewRecipeFlavors;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListView lstViewCBRFlavors;
		private System.Windows.Forms.ColumnHeader items;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList lstRecipeFlavorsIcons;
		private System.Windows.Forms.ImageList lstCBRFlavorsIcons;
		private System.Windows.Forms.Button btnMoveDown;
		private System.Windows.Forms.Button btnMoveUp;
		private System.Windows.Forms.Button btnSwap;
		
		// Required designer variable.
		private System.ComponentModel.IContainer components;
		
		private ES_FLAVOR[] arstCBRFlavors;
		/// <summary>
		/// One byte per recipe slot, each holding a flavor index into arstCBRFlavors, with 254 or
		/// 255 marking an empty slot. Only the first three slots are ever read or written.
		/// </summary>
		private byte[]		arucRecipeFlavors;
		private Bitmap[]		arimgCBRIcons;
		private ES_MENU_COUNT stCBRMenuCounts;
		private ES_CONFIGURATION stCBRConfig;
		private string szLanguage;

		private string				szApplicationPath;
		private OleDbConnection		LanguageDBConnection;
		/// <summary>
		/// szGetText overwrites the command and reader on each call, and vSetLanguage closes the
		/// last reader once all lookups are done.
		/// </summary>
		private OleDbCommand		OLEDBCommand;
		private OleDbDataReader		OLEDBReader;
		

		/// <summary>
		/// Keeps references to the caller's arrays and structures, then fills both lists and
		/// applies the language. If any step throws, the half-built form is disposed before the
		/// exception is passed on.
		/// </summary>
		public ES_frmEditFlavorsList(ES_FLAVOR[] _arstCBRFlavors, byte[] _arucRecipeFlavors, Bitmap[] _arimgCBRIcons, ES_MENU_COUNT _stCBRMenuCounts, ES_CONFIGURATION _stCBRConfig, string szViewLanguage)
		{	
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// These fields must be set before vInitialization, which reads all of them.
				arstCBRFlavors = _arstCBRFlavors;
				arimgCBRIcons = _arimgCBRIcons;
				stCBRMenuCounts = _stCBRMenuCounts; 
				arucRecipeFlavors = _arucRecipeFlavors;
				stCBRConfig = _stCBRConfig; 
				szLanguage = szViewLanguage; 

				vInitialization();
			}
			catch
			{
				Dispose();
				throw;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose ( disposing );
			}
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ES_frmEditFlavorsList));
			this.lstViewRecipeFlavors = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.lstRecipeFlavorsIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstCBRFlavorsIcons = new System.Windows.Forms.ImageList(this.components);
			this.lstViewCBRFlavors = new System.Windows.Forms.ListView();
			this.items = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnSwap = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstViewRecipeFlavors
			// 
			this.lstViewRecipeFlavors.BackColor = System.Drawing.Color.White;
			this.lstViewRecipeFlavors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeader2});
			this.lstViewRecipeFlavors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstViewRecipeFlavors.FullRowSelect = true;
			this.lstViewRecipeFlavors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewRecipeFlavors.HideSelection = false;
			this.lstViewRecipeFlavors.Location = new System.Drawing.Point(291, 12);
			this.lstViewRecipeFlavors.MultiSelect = false;
			this.lstViewRecipeFlavors.Name = "lstViewRecipeFlavors";
			this.lstViewRecipeFlavors.Size = new System.Drawing.Size(215, 268);
			this.lstViewRecipeFlavors.SmallImageList = this.lstRecipeFlavorsIcons;
			this.lstViewRecipeFlavors.TabIndex = 20;
			this.lstViewRecipeFlavors.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewRecipeFlavors.UseCompatibleStateImageBehavior = false;
			this.lstViewRecipeFlavors.View = System.Windows.Forms.View.Details;
			this.lstViewRecipeFlavors.SelectedIndexChanged += new System.EventHandler(this.lstViewRecipeFlavors_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Width = 194;
			// 
			// lstRecipeFlavorsIcons
			// 
			this.lstRecipeFlavorsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstRecipeFlavorsIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstRecipeFlavorsIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstCBRFlavorsIcons
			// 
			this.lstCBRFlavorsIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.lstCBRFlavorsIcons.ImageSize = new System.Drawing.Size(43, 43);
			this.lstCBRFlavorsIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstViewCBRFlavors
			// 
			this.lstViewCBRFlavors.BackColor = System.Drawing.Color.White;
			this.lstViewCBRFlavors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.items});
			this.lstViewCBRFlavors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lstViewCBRFlavors.FullRowSelect = true;
			this.lstViewCBRFlavors.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstViewCBRFlavors.HideSelection = false;
			this.lstViewCBRFlavors.Location = new System.Drawing.Point(12, 12);
			this.lstViewCBRFlavors.MultiSelect = false;
			this.lstViewCBRFlavors.Name = "lstViewCBRFlavors";
			this.lstViewCBRFlavors.Size = new System.Drawing.Size(215, 268);
			this.lstViewCBRFlavors.SmallImageList = this.lstCBRFlavorsIcons;
			this.lstViewCBRFlavors.TabIndex = 18;
			this.lstViewCBRFlavors.TileSize = new System.Drawing.Size(218, 50);
			this.lstViewCBRFlavors.UseCompatibleStateImageBehavior = false;
			this.lstViewCBRFlavors.View = System.Windows.Forms.View.Details;
			this.lstViewCBRFlavors.SelectedIndexChanged += new System.EventHandler(this.lstViewCBRFlavors_SelectedIndexChanged);
			// 
			// items
			// 
			this.items.Width = 194;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.White;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnAdd.Enabled = false;
			this.btnAdd.Location = new System.Drawing.Point(233, 191);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(52, 49);
			this.btnAdd.Text = ">>";
			this.btnAdd.TabIndex = 19;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.BackColor = System.Drawing.Color.White;
			this.btnRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRemove.BackgroundImage")));
			this.btnRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnRemove.Enabled = false;
			this.btnRemove.Location = new System.Drawing.Point(233, 56);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(52, 49);
			this.btnRemove.Text = "<<";
			this.btnRemove.TabIndex = 17;
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 286);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 32);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "Close";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.BackColor = System.Drawing.Color.White;
			this.btnMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.BackgroundImage")));
			this.btnMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveDown.Enabled = false;
			this.btnMoveDown.Location = new System.Drawing.Point(512, 215);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(52, 65);
			this.btnMoveDown.Text = "Down";
			this.btnMoveDown.TabIndex = 23;
			this.btnMoveDown.UseVisualStyleBackColor = false;
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.BackColor = System.Drawing.Color.White;
			this.btnMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.BackgroundImage")));
			this.btnMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnMoveUp.Enabled = false;
			this.btnMoveUp.Location = new System.Drawing.Point(512, 12);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(52, 65);
			this.btnMoveUp.Text = "Up";
			this.btnMoveUp.TabIndex = 22;
			this.btnMoveUp.UseVisualStyleBackColor = false;
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnSwap
			// 
			this.btnSwap.BackColor = System.Drawing.Color.White;
			this.btnSwap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSwap.BackgroundImage")));
			this.btnSwap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSwap.Enabled = false;
			this.btnSwap.Location = new System.Drawing.Point(233, 123);
			this.btnSwap.Name = "btnSwap";
			this.btnSwap.Size = new System.Drawing.Size(52, 49);
			this.btnSwap.Text = "<>";
			this.btnSwap.TabIndex = 24;
			this.btnSwap.UseVisualStyleBackColor = false;
			this.btnSwap.Click += new System.EventHandler(this.btnSwap_Click);
			// 
			// ES_frmEditFlavorsList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(576, 330);
			this.Controls.Add(this.btnSwap);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.lstViewRecipeFlavors);
			this.Controls.Add(this.lstViewCBRFlavors);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ES_frmEditFlavorsList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Flavors List";
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Fills both lists, then points the connection at ES\AppDatabase\ES_Language.mdb under the
		/// executable's folder and applies the translated texts.
		/// </summary>
		private void vInitialization()
		{			
			vLoadCBRFlavors();
			vLoadRecipeFlavors();

			LanguageDBConnection = new OleDbConnection();
			szApplicationPath = Application.ExecutablePath;
			// Remove(nPosn+1) keeps the trailing backslash, so the relative database path can be
			// appended directly.
			int nPosn = szApplicationPath.LastIndexOf('\\');
			szApplicationPath = szApplicationPath.Remove(nPosn+1);
				
			LanguageDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = "+szApplicationPath+"ES\\AppDatabase\\ES_Language.mdb";
			vSetLanguage();
		}
		
		//-----------------------------------------------------------------------
		//
		// vSetLanguage() - opens the language database and applies text id
		//					translations by calling szGetText for each text id
		//			
		//-------------------------------------------------------------------------
		private void vSetLanguage()
		{
			string szText = null;
			Exception myException = null;

			// A failed open is only reported. The lookups below then fail inside szGetText and
			// return the control names, so the title becomes the form's Name.
			try
			{
				LanguageDBConnection.Open();
			}
			catch(Exception e)
			{
				myException = e;
				MessageBox.Show(myException.Message);
			}		

			// The title is read first but assigned only after the reader and connection are
			// closed.
			szText = szGetText(szLanguage,this.Name);
			btnCancel.Text = szGetText(szLanguage, btnCancel.Name);

			// OLEDBReader holds only the reader from the latest szGetText call, and it is null if
			// no reader was ever created.
			if (OLEDBReader != null)
			{
				if (!OLEDBReader.IsClosed)  
				{
					OLEDBReader.Close(); 
				}
			}

			LanguageDBConnection.Close();
			this.Text = szText;
		}
		//-------------------------------------------------------------------------
		//
		// szGetText(...) - returns the translation of a text id, or the text id
		//					itself if no translation can be read
		//			
		//-------------------------------------------------------------------------
		private string szGetText(string szLanguage, string szTextId)
		{
			string TempStr = null;

			try
			{
				// The language name selects the table, with any ']' removed so it cannot end the
				// bracketed name early. The text id goes in as a parameter with the prefix "9:".
				OLEDBCommand = new OleDbCommand("SELECT textTranslation FROM [" + szLanguage.Replace("]", "") + "] WHERE (" + "ObjectId" + "= ?)", LanguageDBConnection);
				OLEDBCommand.Parameters.AddWithValue("@ObjectId", "9:" + szTextId);
				OLEDBReader = OLEDBCommand.ExecuteReader();
				
				// If no row matches, Read returns false and GetString throws, so the catch returns
				// the text id instead.
				OLEDBReader.Read();
				
				TempStr = OLEDBReader.GetString(0);
			}
			catch (Exception ErrorObj)
			{
				TempStr = szTextId; // If error occurs then put text ID into string
			}
			return TempStr;
		}
	
		//-------------------------------------------------------------------------
		//
		// vLoadCBRFlavors() - Load CBR Flavors data with their icons into the
		//				CBR flavors list view
		//						
		//-------------------------------------------------------------------------
		private void vLoadCBRFlavors()
		{
			int i;
			string szItemName = null;

			lstViewCBRFlavors.BeginUpdate();
			lstCBRFlavorsIcons.Images.Clear();
			lstViewCBRFlavors.Items.Clear();

			// Row i uses icon i, and both are added in the same pass. A row's index in this list
			// therefore equals the flavor's index in arstCBRFlavors, which the recipe array and
			// every handler rely on.
			for(i = 0; i < stCBRMenuCounts.NumFlavors; i++)
			{
				int nIconIndex = arstCBRFlavors[i].IconIndex; 
				lstCBRFlavorsIcons.Images.Add(arimgCBRIcons[nIconIndex]);  				
				// Name holds one entry per language, and CurrentLanguage picks the one shown.
				szItemName = arstCBRFlavors[i].Name[stCBRConfig.CurrentLanguage];
				lstViewCBRFlavors.Items.Add(szItemName, i);
			}	
			
			// The column is narrower when there are more than five rows.
			if(lstViewCBRFlavors.Items.Count > 5)
			{
				lstViewCBRFlavors.Columns[0].Width = 194;
			}
			else
			{
				lstViewCBRFlavors.Columns[0].Width = 211;
			}

			lstViewCBRFlavors.EndUpdate();
		}
		
		//---------------------------------------------------------------------------------
		//
		// vLoadRecipeFlavors()  - loads the recipe flavors into the recipe flavors
		//							view using arucRecipeFlavors, up to the first
		//							empty slot (254 or 255)
		//
		//----------------------------------------------------------------------------------
		private void vLoadRecipeFlavors()
		{
			int nIconIndex, itemCount;
			string szItemName = null;
		
			lstViewRecipeFlavors.BeginUpdate();
			lstRecipeFlavorsIcons.Images.Clear();
			lstViewRecipeFlavors.Items.Clear();

			// Reads at most three slots and stops at the first empty marker, so slots after a gap
			// are not shown; for example {4, 254, 7} shows only flavor 4.
			for(itemCount = 0; itemCount < 3; itemCount++)
			{
				byte bFlavor = arucRecipeFlavors[itemCount]; //get Flavor index 

				if(bFlavor != 255 &&
					bFlavor != 254)
				{
					nIconIndex = arstCBRFlavors[bFlavor].IconIndex;
					lstRecipeFlavorsIcons.Images.Add(arimgCBRIcons[nIconIndex]);
					szItemName = arstCBRFlavors[bFlavor].Name[stCBRConfig.CurrentLanguage];
					// Row itemCount uses icon itemCount, and these match because rows and icons
					// are added together and the loop stops at the first gap.
					lstViewRecipeFlavors.Items.Add(szItemName, itemCount);
				}
				else
				{
					break;
				}
			}
			
			if(lstViewRecipeFlavors.Items.Count > 5)
			{
				lstViewRecipeFlavors.Columns[0].Width = 194;
			}
			else
			{
				lstViewRecipeFlavors.Columns[0].Width = 211;
			}

			lstViewRecipeFlavors.EndUpdate();
		}

		//-------------------------------------------------------------------------
		// btnRemove_Click - remove the selected item from the recipe list and
		//							shift the following items left so that the
		//							removed item doesn't leave a space - last slot
		//							is set to 254
		//
		//-------------------------------------------------------------------------
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if(lstViewRecipeFlavors.SelectedItems.Count <= 0)
			{
				//Do nothing
			}
			else 
			{
				// nNewestIndex is the last filled slot before removal, and after the shift it
				// becomes the empty slot.
				int nItemIndex = lstViewRecipeFlavors.SelectedItems[0].Index;
				int nNewestIndex = lstViewRecipeFlavors.Items.Count-1;
				
				lstViewRecipeFlavors.BeginUpdate();
				lstViewRecipeFlavors.Items.RemoveAt(nItemIndex); //remove deleted item
				// The icon is removed too, so icon i still belongs to row i.
				lstRecipeFlavorsIcons.Images.RemoveAt(nItemIndex);
				
				// Example: with bytes {2, 5, 9} and row 0 removed, the loop runs i = 0 and 1 to
				// give {5, 9, 9}, and slot 2 then becomes 254, giving {5, 9, 254}. Each shifted
				// row is re-pointed at its new icon position because the image list shrank by one.
				for(int i = nItemIndex; i < nNewestIndex; i++)	//Shift list left
				{
					arucRecipeFlavors[i] =  arucRecipeFlavors[i+1]; 
					lstViewRecipeFlavors.Items[i].ImageIndex = i;
				}
				
				lstViewRecipeFlavors.EndUpdate();
				
				arucRecipeFlavors[nNewestIndex] = 254;  //Actually represents space available

				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
			}
		}
		
		//--------------------------------------------------------------------------
		//
		// btnAdd_Click
		//	copy selected item from Flavors list to first available slot in recipe
		//  list.  Save order in arucRecipeFlavors byte array.
		//--------------------------------------------------------------------------
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			int i=0, j, nIndex, nNewItemIndex;
			string szItemName = null;
			
			if(lstViewCBRFlavors.SelectedItems.Count <= 0)
			{
				//Do nothing	
			}
			else if(lstViewRecipeFlavors.Items.Count >= 3)
			{
				return;
			}
			else
			{
				nIndex = lstViewCBRFlavors.SelectedItems[0].Index;
				// nIndex is both the left row and the flavor index, so it is compared with the
				// stored bytes of the filled slots to refuse a duplicate.
				for(j = 0; j < lstViewRecipeFlavors.Items.Count; j++) //Make sure it is not in the recipe yet
				{
					if(nIndex == arucRecipeFlavors[j]) //Already selected - this should never happen
					{
						return;
					}
				}

				// The new row goes at the end, and its icon is appended at the same position so
				// both indexes agree.
				nNewItemIndex = lstViewRecipeFlavors.Items.Count;

				lstViewRecipeFlavors.BeginUpdate();

				lstRecipeFlavorsIcons.Images.Add(lstCBRFlavorsIcons.Images[nIndex]);
				szItemName = lstViewCBRFlavors.Items[nIndex].Text;
				lstViewRecipeFlavors.Items.Add(szItemName,  nNewItemIndex); 
				// With MultiSelect off, selecting the new row also clears any earlier selection in
				// the recipe list.
				lstViewRecipeFlavors.Items[nNewItemIndex].Selected = true;
				lstViewRecipeFlavors.Items[nNewItemIndex].EnsureVisible();
				lstViewRecipeFlavors.Focus();

				lstViewRecipeFlavors.EndUpdate();

				if(lstViewRecipeFlavors.Items.Count > 6)
				{
					lstViewRecipeFlavors.Columns[0].Width = 194;
				}
				else
				{
					lstViewRecipeFlavors.Columns[0].Width = 211;
				}

				btnAdd.Enabled = false;
				btnRemove.Enabled = true;  //row now selected

				// The first empty slot is the one at the new row's index, since the list shows
				// exactly the slots before the first gap; for {4, 254, 7} the new flavor lands in
				// slot 1.
				for(i = 0; i < 3; i++)
				{
					if(arucRecipeFlavors[i] == 255 || 
						arucRecipeFlavors[i] == 254)
					{
						arucRecipeFlavors[i] = (byte)nIndex;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Add needs a left selection, while Swap needs a selection in both lists.
		/// </summary>
		private void lstViewCBRFlavors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lstViewCBRFlavors.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = true;
				btnRemove.Enabled = false;
				
				if (lstViewRecipeFlavors.SelectedItems.Count > 0)
				{
					btnSwap.Enabled = true;
				}
				else
				{
					btnSwap.Enabled = false;
				}
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnSwap.Enabled = false;
			}
		}

		/// <summary>
		/// The move buttons follow the recipe selection only, and the move handlers themselves
		/// check the ends of the list.
		/// </summary>
		private void lstViewRecipeFlavors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(lstViewRecipeFlavors.SelectedItems.Count > 0)
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = true;
				btnMoveDown.Enabled = true;
				btnMoveUp.Enabled = true;

				if (lstViewCBRFlavors.SelectedItems.Count > 0)
				{
					btnSwap.Enabled = true;
				}
				else
				{
					btnSwap.Enabled = false;
				}
			}
			else
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnMoveDown.Enabled = false;
				btnMoveUp.Enabled = false;
				btnSwap.Enabled = false;
			}
		}

		private void btnSwap_Click(object sender, System.EventArgs e)
		{
			int i, nItemIndex, nNewItemIndex;
			string szItemName = null;

			if(lstViewCBRFlavors.SelectedItems.Count <= 0 || lstViewRecipeFlavors.SelectedItems.Count <= 0)
			{
				//Do nothing	
			}
			else 
			{
				nNewItemIndex = lstViewCBRFlavors.SelectedItems[0].Index;
				nItemIndex = lstViewRecipeFlavors.SelectedItems[0].Index;

				// The swap is refused if the chosen flavor is already anywhere in the recipe,
				// including the selected row itself.
				for(i = 0; i < lstViewRecipeFlavors.Items.Count; i++) //Make sure it is not in the recipe yet
				{
					if(nNewItemIndex == arucRecipeFlavors[i]) //Already selected - this should never happen
					{
						return;  //Can't swap
					}
				}

				lstViewRecipeFlavors.BeginUpdate();

				// Only the selected row changes. Its icon is replaced in place so its ImageIndex
				// stays valid, and its slot keeps its position in the order.
				lstRecipeFlavorsIcons.Images[nItemIndex] = lstCBRFlavorsIcons.Images[nNewItemIndex];
				szItemName = lstViewCBRFlavors.Items[nNewItemIndex].Text;
				lstViewRecipeFlavors.Items[nItemIndex].Text = szItemName; 
				lstViewRecipeFlavors.Items[nItemIndex].Selected = true;
				lstViewRecipeFlavors.Items[nItemIndex].EnsureVisible();
				lstViewRecipeFlavors.Focus();

				lstViewRecipeFlavors.EndUpdate();

				if(lstViewRecipeFlavors.Items.Count > 6)
				{
					lstViewRecipeFlavors.Columns[0].Width = 194;
				}
				else
				{
					lstViewRecipeFlavors.Columns[0].Width = 211;
				}

				btnAdd.Enabled = false;
				btnRemove.Enabled = true;  //row now selected
				
				// Example: choosing left row 6 with recipe row 1 selected sets slot 1 to 6.
				arucRecipeFlavors[nItemIndex] = (byte)nNewItemIndex;
			}
		}

		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			int nIndex;
			Image imgTemp = null;
			string szTemp = null;

			nIndex = lstViewRecipeFlavors.SelectedItems[0].Index;
			
			if(nIndex > 0)
			{
				// The byte slot, row text and icon at nIndex and nIndex-1 are all exchanged, so
				// rows keep their ImageIndex and the three stay aligned.
				byte bFlavorTemp = arucRecipeFlavors[nIndex];

				arucRecipeFlavors[nIndex] = arucRecipeFlavors[nIndex-1];
				arucRecipeFlavors[nIndex-1] = bFlavorTemp;

				szTemp = lstViewRecipeFlavors.Items[nIndex].Text;
				lstViewRecipeFlavors.Items[nIndex].Text = lstViewRecipeFlavors.Items[nIndex-1].Text;
				lstViewRecipeFlavors.Items[nIndex-1].Text = szTemp;

				imgTemp = lstRecipeFlavorsIcons.Images[nIndex];
				lstRecipeFlavorsIcons.Images[nIndex] = lstRecipeFlavorsIcons.Images[nIndex-1];
				lstRecipeFlavorsIcons.Images[nIndex-1] = imgTemp;

				// With single selection, selecting the neighbour moves the highlight with the
				// item, so repeated clicks keep moving it up.
				lstViewRecipeFlavors.Items[nIndex-1].Selected= true;
				lstViewRecipeFlavors.Items[nIndex-1].EnsureVisible();
			}
		}
		
		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			int nIndex;
			Image imgTemp = null;
			string szTemp = null;

			nIndex = lstViewRecipeFlavors.SelectedItems[0].Index;
		
			// Moves only if a row exists below, so the last row stays put.
			if(nIndex < lstViewRecipeFlavors.Items.Count-1)
			{
				// The same three-way exchange as moving up, done with the row below.
				byte bFlavorTemp = arucRecipeFlavors[nIndex];

				arucRecipeFlavors[nIndex] = arucRecipeFlavors[nIndex+1];
				arucRecipeFlavors[nIndex+1] = bFlavorTemp;

				szTemp = lstViewRecipeFlavors.Items[nIndex].Text;
				lstViewRecipeFlavors.Items[nIndex].Text = lstViewRecipeFlavors.Items[nIndex+1].Text;
				lstViewRecipeFlavors.Items[nIndex+1].Text = szTemp;

				imgTemp = lstRecipeFlavorsIcons.Images[nIndex];
				lstRecipeFlavorsIcons.Images[nIndex] = lstRecipeFlavorsIcons.Images[nIndex+1];
				lstRecipeFlavorsIcons.Images[nIndex+1] = imgTemp;

				lstViewRecipeFlavors.Items[nIndex+1].Selected= true;
				lstViewRecipeFlavors.Items[nIndex+1].EnsureVisible();
			}
		}
	}
}
