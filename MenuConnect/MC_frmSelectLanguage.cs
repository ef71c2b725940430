using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Data.OleDb;
using System.Data;
using MenuConnect;

namespace MenuConnect
{
  /// <summary>
  /// Dialog that lists the languages found in the language database. After it closes with OK,
  /// szLanguage holds the chosen language's column name.
  /// </summary>
  public class MC_frmSelectLanguage : Form
  {
    #region Controls
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSelect;
    private System.Windows.Forms.ListView lstLanguages;
    private System.Windows.Forms.ColumnHeader colLanguages;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Language selection variables
    /// <summary>
    /// Language selected by user or language selection automatically through save profile files
    /// </summary>
    public string szLanguage;

	  /// <summary>
    /// Application Path that the app is running
    /// </summary>
    private string szApplicationPath;
	
    /// <summary>
    /// String of languages information read from the languages table by language short name
    /// </summary>
    private string[] arszLanguages = new string[18];

    /// <summary>
    /// String of languages information read from the languages table by full language name
    /// </summary>
    private string[] arszLanguagesNames = new string[18];
    #endregion 

    #region Database variables
    OleDbConnection OLEDBConnection = new OleDbConnection();
    OleDbCommand OLEDBCommand;
    OleDbDataReader OLEDBReader;
    #endregion 

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="szViewLanguage">String containing the current language selected</param>
    public MC_frmSelectLanguage(string szViewLanguage)
    {
      //In case exception
      try
      {
        InitializeComponent();
        szLanguage = szViewLanguage;
        
        //Initializations
        vInitialization();
      }
      catch
      {
        // Frees the partly built form before rethrowing, so a failed constructor leaves no window
        // handle behind.
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Method that creates and lays out the controls of the form
    /// </summary>
    private void InitializeComponent()
    {
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnSelect = new System.Windows.Forms.Button();
      this.lstLanguages = new System.Windows.Forms.ListView();
      this.colLanguages = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.BackColor = System.Drawing.Color.White;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(12, 192);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 28);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = false;
      // 
      // btnSelect
      // 
      this.btnSelect.BackColor = System.Drawing.Color.White;
      this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnSelect.Enabled = false;
      this.btnSelect.Location = new System.Drawing.Point(93, 192);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Size = new System.Drawing.Size(75, 28);
      this.btnSelect.TabIndex = 2;
      this.btnSelect.Text = "Select";
      this.btnSelect.UseVisualStyleBackColor = false;
      this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
      // 
      // lstLanguages
      // 
      this.lstLanguages.BackColor = System.Drawing.Color.White;
      this.lstLanguages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLanguages});
      this.lstLanguages.FullRowSelect = true;
      this.lstLanguages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lstLanguages.HideSelection = false;
      this.lstLanguages.Location = new System.Drawing.Point(12, 12);
      this.lstLanguages.MultiSelect = false;
      this.lstLanguages.Name = "lstLanguages";
      this.lstLanguages.Size = new System.Drawing.Size(156, 174);
      this.lstLanguages.TabIndex = 0;
      this.lstLanguages.TileSize = new System.Drawing.Size(218, 50);
      this.lstLanguages.UseCompatibleStateImageBehavior = false;
      this.lstLanguages.View = System.Windows.Forms.View.Details;
      this.lstLanguages.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstLanguages_MouseDoubleClick);
      this.lstLanguages.SelectedIndexChanged += new System.EventHandler(this.lstLanguages_SelectedIndexChanged);
      // 
      // colLanguages
      // 
      this.colLanguages.Text = "Languages";
      this.colLanguages.Width = 152;
      // 
      // MC_frmSelectLanguage
      // 
      this.AcceptButton = this.btnSelect;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(180, 232);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.lstLanguages);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "MC_frmSelectLanguage";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Tag = "6";
      this.Text = "Select Language";
      this.ResumeLayout(false);
    }
    
    /// <summary>
    /// Method that does the necessary initializations when the constructor is called
    /// </summary>
    private void vInitialization()
    {
      int iIndex;                         //To be used in loops with index
      Exception exDataBaseOpeningError = null,
                       exReadingLanguages = null;

      //Read the Language File       
      szApplicationPath = Application.ExecutablePath;
      // Keeps everything up to and including the last backslash, e.g. "C:\Tools\app.exe" becomes
      // "C:\Tools\".
      iIndex = szApplicationPath.LastIndexOf('\\');
      szApplicationPath = szApplicationPath.Remove(iIndex + 1);

      // The database path is relative to the executable's folder, so the MC folder must be shipped
      // next to the program.
      OLEDBConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source = " + szApplicationPath + @"MC\AppDatabase\MC_Language.mdb";
      
      //Read language select from database
      try
      {
        OLEDBConnection.Open();
      }
      catch (Exception e)
      {
        // The failure is shown but not rethrown. The query below then fails on the closed
        // connection and reports a second message.
        exDataBaseOpeningError = e;

        //Let the user know what went wrong
        MessageBox.Show(exDataBaseOpeningError.Message);
      }

      //Get languages that are available from database and list
      try
      {
        // The row with ObjectId "0:LanguagesNames" holds one column per language. The column name
        // is the short name and the cell is the full display name.
        OLEDBCommand = new OleDbCommand("SELECT * FROM " + "UI_Languages" + " where " +
          "ObjectId" + " = '" + "0:LanguagesNames" + "'", OLEDBConnection);
        OLEDBReader = OLEDBCommand.ExecuteReader();
        OLEDBReader.Read();

        //Move through the fields and store the values 
        for (iIndex = 1; iIndex < OLEDBReader.FieldCount; iIndex++)
        {
          // Column 0 is skipped, so column i fills slot i-1. With more than 18 language columns
          // the index overflows, the loop stops, and the error is shown.
          arszLanguages[iIndex - 1] = OLEDBReader.GetName(iIndex);
          arszLanguagesNames[iIndex - 1] = OLEDBReader.GetString(iIndex);
        }
      }
      catch (Exception e)
      {
        exReadingLanguages = e;

        //Let the user know what went wrong
        MessageBox.Show(exReadingLanguages.Message);
      }

      //Close readers
      if (OLEDBReader != null && !OLEDBReader.IsClosed)
        OLEDBReader.Close();

      // The connection is closed again so vSetLanguage can reopen it for its own lookups.
      OLEDBConnection.Close();

      //Let's set the user interface with the language of the moment
      vSetLanguage();

      //Now let's add to the list the available languages found in database
      lstLanguages.BeginUpdate();
      for(iIndex = 0; iIndex < arszLanguages.Length; iIndex++)
      {
        // Slots left null are unused. List position equals array index only because filled slots
        // run contiguously from 0.
        if (arszLanguages[iIndex] != null)
          lstLanguages.Items.Add(arszLanguagesNames[iIndex]);
      }
      // The column is narrowed once there are more than 10 items, leaving room for the vertical
      // scroll bar.
      if (lstLanguages.Items.Count > 10)
        lstLanguages.Columns[0].Width = 135;
      else
        lstLanguages.Columns[0].Width = 152;
      
      lstLanguages.EndUpdate();


	    //If visual styles are not supported use the default control color
	    if(!VisualStyleRenderer.IsSupported)
	    {
		    // These colors replace the white ones set at design time only when visual styles are
		    // unavailable.
		    BackColor = SystemColors.Control;
		    btnCancel.BackColor = SystemColors.Control;
		    btnSelect.BackColor = SystemColors.Control;
	    }

      //Adjust the layout for the dialog according to the current hadndset DPI
      vUiDpiScale();
    }//vInitialization

    ///<summary>
    /// Method used to set the language for this form
    ///</summary>
    ///<returns> nothing</returns>
    private void vSetLanguage()
    {
      //Used to store exceptions if any occur
      Exception exDataBaseOpeningError = null;

      //Read language select from database
      try
      {
        OLEDBConnection.Open();
      }
      catch (Exception e)
      {
        exDataBaseOpeningError = e;

        //Let the user know what went wrong
        MessageBox.Show(exDataBaseOpeningError.Message);
      }

      // Each caption is looked up as "6:" plus the control name, the same page number kept in the
      // form's Tag.
      this.Text = szGetText(szLanguage, this.Name);
      btnCancel.Text = szGetText(szLanguage, btnCancel.Name);
      btnSelect.Text = szGetText(szLanguage, btnSelect.Name);

      //Close readers
      if (OLEDBReader != null && !OLEDBReader.IsClosed)
        OLEDBReader.Close();

      OLEDBConnection.Close();
    }//vSetLanguage

    /// <summary>
    /// Method to get a specific text from the UI_Languages Table
    /// </summary>
    /// <param name="szLanguage">Desired Language Version of Text</param>
    /// <param name="szTextId">Desired Text Control Name</param>
    /// <returns>Database String on the Current Language</returns>
    private string szGetText(string szLanguage, string szTextId)
    {
      //Default to passing in the value of the szTextId
      string szTextFromDatabase = szTextId;
      try
      {
        // The language is a column name and cannot be passed as a parameter. Removing "]" keeps it
        // from closing the bracketed identifier early.
        OLEDBCommand = new OleDbCommand("SELECT [" + szLanguage.Replace("]", "") + "] FROM " +
          "UI_Languages" + " WHERE (" + "ObjectId" + "= ?)", OLEDBConnection);
        // Only the ObjectId value goes in as a parameter. OleDb binds "?" placeholders by
        // position, not by name.
        OLEDBCommand.Parameters.AddWithValue("@ObjectId", "6:" + szTextId);
        OLEDBReader = OLEDBCommand.ExecuteReader();
        // If no row matches, or the cell is not a string, GetString throws and the catch below
        // falls back to the control name.
        OLEDBReader.Read();

        szTextFromDatabase = OLEDBReader.GetString(0);
      }
      catch (Exception)
      {
        // Falling back to the control name keeps the dialog usable with an English-like caption
        // when a translation is missing.
        szTextFromDatabase = szTextId;
      }
 
      return (szTextFromDatabase);
    }//szGetText

    /// <summary>
    /// Method to adjust the UI for the dialog according to the current hadndset DPI
    /// </summary>
    private void vUiDpiScale()
    {
      // Every size and position is multiplied by these factors and truncated, e.g. width 75 at a
      // factor of 1.25 gives 93.
      float fScaleHorizontal = Module1.fGetHorizontalScale();                 //Get Horizontal Scale Factor
      float fScaleVertical = Module1.fGetVerticalScale();                     //Get Vertical Scale Factor
      Size objSize = new Size();                                              //Used to resize objects
      Point objPoint = new Point();                                           //Used to move objects      

      //////////////////////////
      //Does a resize happend? 
      //If not don't adjust anyting!
      if ((1.0f == fScaleHorizontal) &&
        (1.0f == fScaleVertical))
      {
        // At a scale of 1 the design-time layout is used unchanged.
        return;
      }
      
      //Change size for Form
      objSize.Width = (int)(this.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(this.Size.Height * fScaleVertical);
      this.Size = objSize;

      //Change size for Buttons
      objSize.Width = (int)(btnCancel.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(btnCancel.Size.Height * fScaleVertical);
      btnCancel.Size = objSize;

      //Adjust position for Buttons
      objPoint.X = (int)(btnCancel.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(btnCancel.Location.Y * fScaleVertical);
      btnCancel.Location = objPoint;

      //Change size for Buttons
      objSize.Width = (int)(btnSelect.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(btnSelect.Size.Height * fScaleVertical);
      btnSelect.Size = objSize;

      //Adjust position for Buttons
      objPoint.X = (int)(btnSelect.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(btnSelect.Location.Y * fScaleVertical);
      btnSelect.Location = objPoint;

      //Change size of ListView
      objSize.Width = (int)(lstLanguages.Size.Width * fScaleHorizontal);
      objSize.Height = (int)(lstLanguages.Size.Height * fScaleVertical);
      lstLanguages.Size = objSize;
      // The column width is scaled after the 135/152 choice made in vInitialization, so that
      // choice carries through.
      lstLanguages.Columns[0].Width = (int)(lstLanguages.Columns[0].Width * fScaleHorizontal);

      //Adjust position   
      objPoint.X = (int)(lstLanguages.Location.X * fScaleHorizontal);
      objPoint.Y = (int)(lstLanguages.Location.Y * fScaleVertical);
      lstLanguages.Location = objPoint;

    }//vUiDpiScale

    #region Control Event Handlers

    //Handler for SelectedIndexChanged Event fired from Language ListView control   
    private void lstLanguages_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Select stays disabled until the first selection and is never disabled again.
      btnSelect.Enabled = true;
    }//lstLanguages_SelectedIndexChanged

    //Handler for Click Event fired from btnSelect control
    private void btnSelect_Click(object sender, EventArgs e)
    {
      // Maps the selected row back to the short name through the shared index.
      if (lstLanguages.SelectedItems.Count > 0)
        szLanguage = arszLanguages[lstLanguages.SelectedItems[0].Index];
    }//btnSelect_Click

    //Handler for MouseDoubleClick event fired by the Languages ListView
    private void lstLanguages_MouseDoubleClick(object sender, MouseEventArgs e)
    {

      if (lstLanguages.SelectedItems.Count > 0)
      {
        szLanguage = arszLanguages[lstLanguages.SelectedItems[0].Index];
        // A double click accepts the language and closes the dialog, the same as pressing Select.
        DialogResult = DialogResult.OK;
      }
    }//lstLanguages_MouseDoubleClick    

    #endregion 

  }//MC_frmSelectLanguage
}//MenuConnect
