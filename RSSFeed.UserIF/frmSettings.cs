/*
 * Settings dialog that reads the save path and RSS version from ConfigurationManager.Items when it
 * loads. The user can edit the path directly or pick a folder, and Ok writes both values back. On
 * load the text box is filled and the radio button whose text matches the stored version is
 * checked. Ok checks the path with PatternMatchers.IsPath before writing anything. If the check
 * fails, it shows an error and leaves the dialog open. Only the 2.0 button is enabled, and the
 * version written is always that button's text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.ApplicationBlocks.ConfigurationManagement;
using RSSFeed.RSSClassLib;


namespace RSSFeed.UserIF
{
	/// <summary>
	/// Allows users to set the path where the file will be saved,
	/// and which version of file to use to save.
	/// </summary>
	public class frmSettings : System.Windows.Forms.Form 
	{
		// Constructor
		//***********************************************
		public frmSettings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		//***********************************************


		//***********************************************************
		///<summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not when called from
			// the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//***********************************************************

		//***********************************************************
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSettings));
			this.lblFileSavePath = new System.Windows.Forms.Label();
			this.txtFileSavePath = new System.Windows.Forms.TextBox();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.grpVersion = new System.Windows.Forms.GroupBox();
			this.radioForth = new System.Windows.Forms.RadioButton();
			this.radioThird = new System.Windows.Forms.RadioButton();
			this.radioSecond = new System.Windows.Forms.RadioButton();
			this.radioFirst = new System.Windows.Forms.RadioButton();
			this.radioSixth = new System.Windows.Forms.RadioButton();
			this.radioFifth = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblFileSavePath
			// 
			this.lblFileSavePath.Location = new System.Drawing.Point(16, 32);
			this.lblFileSavePath.Name = "lblFileSavePath";
			this.lblFileSavePath.Size = new System.Drawing.Size(40, 23);
			this.lblFileSavePath.TabIndex = 0;
			this.lblFileSavePath.Text = "Path";
			// 
			// txtFileSavePath
			// 
			this.txtFileSavePath.Location = new System.Drawing.Point(72, 32);
			this.txtFileSavePath.Name = "txtFileSavePath";
			this.txtFileSavePath.Size = new System.Drawing.Size(240, 21);
			this.txtFileSavePath.TabIndex = 1;
			this.txtFileSavePath.Text = @"C:\";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(238, 67);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// grpVersion
			// 
			this.grpVersion.Controls.Add(this.radioForth);
			this.grpVersion.Controls.Add(this.radioThird);
			this.grpVersion.Controls.Add(this.radioSecond);
			this.grpVersion.Controls.Add(this.radioFirst);
			this.grpVersion.Controls.Add(this.radioSixth);
			this.grpVersion.Controls.Add(this.radioFifth);
			this.grpVersion.Location = new System.Drawing.Point(16, 104);
			this.grpVersion.Name = "grpVersion";
			this.grpVersion.Size = new System.Drawing.Size(296, 96);
			this.grpVersion.TabIndex = 3;
			this.grpVersion.TabStop = false;
			this.grpVersion.Text = "Version of RSS";
			// 
			// radioForth
			// 
			this.radioForth.Enabled = false;
			this.radioForth.Location = new System.Drawing.Point(120, 64);
			this.radioForth.Name = "radioForth";
			this.radioForth.Size = new System.Drawing.Size(48, 24);
			this.radioForth.TabIndex = 5;
			this.radioForth.Text = "0.93";
			// 
			// radioThird
			// 
			this.radioThird.Enabled = false;
			this.radioThird.Location = new System.Drawing.Point(120, 24);
			this.radioThird.Name = "radioThird";
			this.radioThird.Size = new System.Drawing.Size(48, 24);
			this.radioThird.TabIndex = 4;
			this.radioThird.Text = "0.92";
			// 
			// radioSecond
			// 
			this.radioSecond.Enabled = false;
			this.radioSecond.Location = new System.Drawing.Point(24, 64);
			this.radioSecond.Name = "radioSecond";
			this.radioSecond.Size = new System.Drawing.Size(48, 24);
			this.radioSecond.TabIndex = 3;
			this.radioSecond.Text = "0.91";
			// 
			// radioFirst
			// 
			this.radioFirst.Enabled = false;
			this.radioFirst.Location = new System.Drawing.Point(24, 24);
			this.radioFirst.Name = "radioFirst";
			this.radioFirst.Size = new System.Drawing.Size(56, 24);
			this.radioFirst.TabIndex = 2;
			this.radioFirst.Text = "0.90";
			// 
			// radioSixth
			// 
			this.radioSixth.Checked = true;
			this.radioSixth.Location = new System.Drawing.Point(224, 64);
			this.radioSixth.Name = "radioSixth";
			this.radioSixth.Size = new System.Drawing.Size(56, 24);
			this.radioSixth.TabIndex = 1;
			this.radioSixth.TabStop = true;
			this.radioSixth.Text = "2.0";
			// 
			// radioFifth
			// 
			this.radioFifth.Enabled = false;
			this.radioFifth.Location = new System.Drawing.Point(224, 24);
			this.radioFifth.Name = "radioFifth";
			this.radioFifth.Size = new System.Drawing.Size(48, 24);
			this.radioFifth.TabIndex = 0;
			this.radioFifth.Text = "1.0";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(72, 232);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(168, 232);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSettings
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(328, 277);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpVersion);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtFileSavePath);
			this.Controls.Add(this.lblFileSavePath);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Settings";
			this.Load += new System.EventHandler(this.frmSettings_Load);
			this.grpVersion.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		//***********************************************************

		//***********************************************************
		private void frmSettings_Load(object sender, System.EventArgs e)
		{
			
			// Current Version
			//-----------------------------------------------
			version = ConfigurationManager.Items["Version"].ToString();

			// Current Save Path
			//---------------------------------------------
			try
			{
				// Any exception while reading or converting the Path entry falls back to the root
				// of drive C.
				path = ConfigurationManager.Items["Path"].ToString();
			}
			catch
			{
				path = @"c:\";
			}
			// The configured path or the fallback replaces the designer's default text.
			txtFileSavePath.Text = path;
			
			// which version
			switch(version)
			{
					// 0.90
				case "0.90":
					
					// A version matching no case checks nothing here, leaving the designer default
					// of 2.0 checked. A stored 0.90 to 1.0 shows its disabled button checked, but
					// the user can only switch to 2.0.
					radioFirst.Checked = true;

					break;
					// 0.91
				case "0.91":

					radioSecond.Checked = true;

					break;
					// 0.92
				case "0.92":

					radioThird.Checked = true;
					
					break;
					// 0.93
				case "0.93":

					radioForth.Checked = true;

					break;

					// RSS 1.0
				case "1.0":

					radioFifth.Checked = true;

					break;

					// RSS 2.0
				case "2.0":

					radioSixth.Checked = true;

					break;
			}
			//-------------------------------------------------
		}
		//***********************************************************

		//***********************************************************
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Check that the path is valid
			if( PatternMatchers.IsPath(txtFileSavePath.Text) ) 
			{   
				// Write these values out to the config file
				ConfigurationManager.Items["Path"] = txtFileSavePath.Text;
				// The version comes from the 2.0 button's text, not from whichever button is
				// checked, so Ok always records 2.0.
				ConfigurationManager.Items["Version"] = radioSixth.Text;
				// Send the info back and close the form
				this.DialogResult = DialogResult.OK;
				// Setting DialogResult first lets the caller of ShowDialog read OK once the form
				// closes.
				this.Close();
			}
			else
			{
				// Nothing is written to configuration, so the user can correct the path and press
				// Ok again.
				MessageBox.Show("The path given is invalid", "Path Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//***********************************************************

		//***********************************************************
		private void btnCancel_Click(object sender, System.EventArgs e)
		{ 
			// Configuration is left untouched, and the button's Cancel DialogResult is what a
			// ShowDialog caller receives.
			this.Close();
		}
		//***********************************************************

		//***********************************************************
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{ 
			DialogResult browseFolder;
            
			// Show the FolderBrowserDialog
			//--------------------------------------
			browseFolder = folderBrowserDialog.ShowDialog();
			// Cancelling the folder browser keeps whatever path is already typed.
			if(browseFolder == DialogResult.OK)
			{
				txtFileSavePath.Text = folderBrowserDialog.SelectedPath;
			}
			//--------------------------------------
		}

		//***********************************************************
		private System.Windows.Forms.Label lblFileSavePath;

		//***********************************************************
		private System.Windows.Forms.TextBox txtFileSavePath;

		//***********************************************************
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

		//***********************************************************
		private System.Windows.Forms.Button btnBrowse;

		//***********************************************************
		private System.Windows.Forms.GroupBox grpVersion;

		//***********************************************************
		private System.Windows.Forms.Button btnOk;

		//***********************************************************
		private System.Windows.Forms.Button btnCancel;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioSixth;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioFifth;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioForth;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioThird;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioSecond;

		//***********************************************************
		private System.Windows.Forms.RadioButton radioFirst;

		//***********************************************************
		private System.ComponentModel.Container components = null;
		//***********************************************************

		// Member Variables
		//**************************************************
		private string path = "";
		/// <summary>
		/// Both fields are filled by the load handler, and saving reads the controls instead of
		/// these fields.
		/// </summary>
		private string version = "";
	}
}
