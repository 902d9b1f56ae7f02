/*
 * Builds an RSS feed from either a web address or a local HTML file, running the work on a
 * background thread while the form waits on it. Load reads a start folder and a schema version
 * from configuration. Each Generate handler then builds a fresh DataSet from that version's
 * schema, locks the inputs, sets the static Generator.State to Working and starts the job with
 * both status bar panels. A one-second timer watches that shared state and unlocks the form once
 * it reads Close again. While work runs, the Close button acts as Cancel by writing Cancel to the
 * same state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.ApplicationBlocks.ConfigurationManagement;
using RSSFeed.RSSClassLib;

namespace RSSFeed.UserIF
{
	/// <summary>
	/// Summary description for frmRSSGenerator.
	/// </summary>
	public class frmRSSGenerator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpFromUri;
		private System.Windows.Forms.GroupBox grpFromFile;
		private System.Windows.Forms.Label lblUri;
		private System.Windows.Forms.TextBox txtUri;
		private System.Windows.Forms.CheckBox chkVarifyFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox chkVarifyUri;
		private System.Windows.Forms.Button btnGeneratefromUri;
		private System.Windows.Forms.Button btnGeneratefromFile;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private RSSFeed.CustomControl.StatusBarProgressPanel statusBarPanel2;
		private System.Windows.Forms.Label lblFileUri;
		private System.Windows.Forms.TextBox txtFileUri;
		private System.Windows.Forms.StatusBar statusBar;
		/// <summary>
		/// Each Generate click replaces this with a new instance whose schema is loaded first, and
		/// that instance is what the background job receives.
		/// </summary>
		private DataSet dataSet;
		/// <summary>
		/// Read once at load; every later generation picks its schema resource with this value.
		/// </summary>
		private string version;
		/// <summary>
		/// Created in Load rather than in designer code. A Windows Forms timer ticks on the UI
		/// thread, so its handler can update controls directly.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmRSSGenerator()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		private void frmRSSGenerator_Load(object sender, System.EventArgs e)
		{
			openFileDialog.InitialDirectory=ConfigurationManager.Items["Path"].ToString();
			version=ConfigurationManager.Items["Version"].ToString();
			// The state is static, so it is set back to Close here; the timer and the Close button
			// then start out idle.
			Generator.State=ButtonCloseCancelState.Close;	
			timer=new Timer();
			timer.Interval=1000;
			timer.Tick+=new EventHandler(timer_Tick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRSSGenerator));
			this.grpFromUri = new System.Windows.Forms.GroupBox();
			this.btnGeneratefromUri = new System.Windows.Forms.Button();
			this.chkVarifyUri = new System.Windows.Forms.CheckBox();
			this.txtUri = new System.Windows.Forms.TextBox();
			this.lblUri = new System.Windows.Forms.Label();
			this.grpFromFile = new System.Windows.Forms.GroupBox();
			this.txtFileUri = new System.Windows.Forms.TextBox();
			this.lblFileUri = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnGeneratefromFile = new System.Windows.Forms.Button();
			this.chkVarifyFile = new System.Windows.Forms.CheckBox();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.btnClose = new System.Windows.Forms.Button();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new RSSFeed.CustomControl.StatusBarProgressPanel();
			this.grpFromUri.SuspendLayout();
			this.grpFromFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// grpFromUri
			// 
			this.grpFromUri.Controls.Add(this.btnGeneratefromUri);
			this.grpFromUri.Controls.Add(this.chkVarifyUri);
			this.grpFromUri.Controls.Add(this.txtUri);
			this.grpFromUri.Controls.Add(this.lblUri);
			this.grpFromUri.Font = new System.Drawing.Font("Arial", 9F);
			this.grpFromUri.Location = new System.Drawing.Point(8, 8);
			this.grpFromUri.Name = "grpFromUri";
			this.grpFromUri.Size = new System.Drawing.Size(480, 144);
			this.grpFromUri.TabIndex = 0;
			this.grpFromUri.TabStop = false;
			this.grpFromUri.Text = "From Uri";
			// 
			// btnGeneratefromUri
			// 
			this.btnGeneratefromUri.Location = new System.Drawing.Point(392, 104);
			this.btnGeneratefromUri.Name = "btnGeneratefromUri";
			this.btnGeneratefromUri.TabIndex = 3;
			this.btnGeneratefromUri.Text = "Generate";
			this.btnGeneratefromUri.Click += new System.EventHandler(this.btnGeneratefromUri_Click);
			// 
			// chkVarifyUri
			// 
			this.chkVarifyUri.Location = new System.Drawing.Point(16, 72);
			this.chkVarifyUri.Name = "chkVarifyUri";
			this.chkVarifyUri.Size = new System.Drawing.Size(448, 24);
			this.chkVarifyUri.TabIndex = 2;
			this.chkVarifyUri.Text = "Check for validity of the Uri\'s captured (This make take some time)";
			// 
			// txtUri
			// 
			this.txtUri.Location = new System.Drawing.Point(168, 32);
			this.txtUri.Name = "txtUri";
			this.txtUri.Size = new System.Drawing.Size(296, 21);
			this.txtUri.TabIndex = 1;
			this.txtUri.Text = "";
			// 
			// lblUri
			// 
			this.lblUri.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUri.Location = new System.Drawing.Point(8, 32);
			this.lblUri.Name = "lblUri";
			this.lblUri.Size = new System.Drawing.Size(160, 32);
			this.lblUri.TabIndex = 0;
			this.lblUri.Text = "Uri  (eg:http://www.google.com)";
			// 
			// grpFromFile
			// 
			this.grpFromFile.Controls.Add(this.txtFileUri);
			this.grpFromFile.Controls.Add(this.lblFileUri);
			this.grpFromFile.Controls.Add(this.btnBrowse);
			this.grpFromFile.Controls.Add(this.btnGeneratefromFile);
			this.grpFromFile.Controls.Add(this.chkVarifyFile);
			this.grpFromFile.Controls.Add(this.txtFile);
			this.grpFromFile.Controls.Add(this.lblFile);
			this.grpFromFile.Font = new System.Drawing.Font("Arial", 9F);
			this.grpFromFile.Location = new System.Drawing.Point(8, 160);
			this.grpFromFile.Name = "grpFromFile";
			this.grpFromFile.Size = new System.Drawing.Size(480, 200);
			this.grpFromFile.TabIndex = 1;
			this.grpFromFile.TabStop = false;
			this.grpFromFile.Text = "From File";
			// 
			// txtFileUri
			// 
			this.txtFileUri.Location = new System.Drawing.Point(56, 80);
			this.txtFileUri.Name = "txtFileUri";
			this.txtFileUri.Size = new System.Drawing.Size(312, 21);
			this.txtFileUri.TabIndex = 9;
			this.txtFileUri.Text = "";
			// 
			// lblFileUri
			// 
			this.lblFileUri.Location = new System.Drawing.Point(16, 80);
			this.lblFileUri.Name = "lblFileUri";
			this.lblFileUri.Size = new System.Drawing.Size(24, 23);
			this.lblFileUri.TabIndex = 8;
			this.lblFileUri.Text = "Uri";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(392, 32);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnGeneratefromFile
			// 
			this.btnGeneratefromFile.Location = new System.Drawing.Point(392, 160);
			this.btnGeneratefromFile.Name = "btnGeneratefromFile";
			this.btnGeneratefromFile.TabIndex = 7;
			this.btnGeneratefromFile.Text = "Generate";
			this.btnGeneratefromFile.Click += new System.EventHandler(this.btnGeneratefromFile_Click);
			// 
			// chkVarifyFile
			// 
			this.chkVarifyFile.Location = new System.Drawing.Point(16, 120);
			this.chkVarifyFile.Name = "chkVarifyFile";
			this.chkVarifyFile.Size = new System.Drawing.Size(448, 32);
			this.chkVarifyFile.TabIndex = 6;
			this.chkVarifyFile.Text = "Check for validity of the Uri\'s captured (This make take some time, also you must " +
				"have internet connection)";
			// 
			// txtFile
			// 
			this.txtFile.Location = new System.Drawing.Point(56, 32);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(312, 21);
			this.txtFile.TabIndex = 4;
			this.txtFile.Text = "";
			// 
			// lblFile
			// 
			this.lblFile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFile.Location = new System.Drawing.Point(16, 32);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(45, 32);
			this.lblFile.TabIndex = 4;
			this.lblFile.Text = "File";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "HTM files|*.htm|HTML files| *.html|All files|*.*";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(400, 376);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// statusBar
			// 
			this.statusBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusBar.Location = new System.Drawing.Point(0, 409);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.statusBarPanel1,
																						  this.statusBarPanel2});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(504, 22);
			this.statusBar.TabIndex = 9;
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.statusBarPanel1.Width = 188;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.AnimationTick = System.TimeSpan.Parse("00:00:00.5000000");
			this.statusBarPanel2.EndPoint = 100;
			this.statusBarPanel2.ProgressPosition = 0;
			this.statusBarPanel2.ShowText = true;
			this.statusBarPanel2.StartPoint = 0;
			this.statusBarPanel2.StepSize = 10;
			this.statusBarPanel2.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.statusBarPanel2.TextFont = new System.Drawing.Font("Arial", 8F);
			this.statusBarPanel2.Width = 300;
			// 
			// frmRSSGenerator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(504, 431);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.grpFromFile);
			this.Controls.Add(this.grpFromUri);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmRSSGenerator";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RSS Generator";
			this.Load += new System.EventHandler(this.frmRSSGenerator_Load);
			this.grpFromUri.ResumeLayout(false);
			this.grpFromFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void btnGeneratefromUri_Click(object sender, System.EventArgs e)
		{
			bool isVarify=chkVarifyUri.Checked;
			
			// An empty box gets its own message before any pattern check runs.
			if(txtUri.Text!="")
			{
				
				bool isUri = PatternMatchers.IsUri(txtUri.Text);
				
				if(isUri)
				{
					dataSet=new DataSet();
					dataSet.ReadXmlSchema(ResourceCollection.XSDFromResource(version));
					// Starting the timer before State becomes Working is harmless: ticks run on
					// this UI thread, which is busy in this handler until the state is set.
					timer.Start();					
					Generator generate=new Generator();
					CreateFeedFromUriDelegate createDele=new CreateFeedFromUriDelegate(generate.SourceFromUri);
					EnableAll(false);
					Generator.State=ButtonCloseCancelState.Working;	
					btnClose.Text="Cancel";
					// Both the callback and the state object are null, so the form learns that the
					// job has finished only through Generator.State.
					createDele.BeginInvoke(txtUri.Text,dataSet,isVarify,this.statusBarPanel1,this.statusBarPanel2,null,null);
					
				}
				else
				{
					MessageBox.Show("This Uri is invalid","RSS Feed Generator",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("Give a Uri to generate RSS","RSS Feed Generator",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
				
		}

		private void btnGeneratefromFile_Click(object sender, System.EventArgs e)
		{
			bool isVarify=chkVarifyFile.Checked;
			if(txtFile.Text!="")
			{
				bool validUri=false;
				// The Uri is optional here. An empty box counts as valid and is passed to the job
				// as an empty string.
				if(txtFileUri.Text!="")
				{
					validUri=PatternMatchers.IsUri(txtFileUri.Text);
				}
				else
				{
					validUri=true;
				}
				if(validUri)
				{
					
					dataSet=new DataSet();
					dataSet.ReadXmlSchema(ResourceCollection.XSDFromResource(version));
					timer.Start();
					Generator generate=new Generator();
					CreateFeedFromFileDelegate createDele=new CreateFeedFromFileDelegate(generate.SourceFromFile);
					EnableAll(false);
					Generator.State=ButtonCloseCancelState.Working;
					btnClose.Text="Cancel";
					createDele.BeginInvoke(txtFile.Text,txtFileUri.Text,dataSet,isVarify,this.statusBarPanel1,this.statusBarPanel2,null,null);
					
				}
				else
				{
					MessageBox.Show("This Uri is invalid","RSS Feed Generator",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				 

			}
			else
			{
				MessageBox.Show("Selete a file to generate RSS","RSS Feed Generator",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			DialogResult result=openFileDialog.ShowDialog();
			switch(result)
			{
				// Only OK changes the path; a cancelled dialog leaves the box as it was.
				case DialogResult.OK:
					txtFile.Text=openFileDialog.FileName;
					break;
			}
		}
		
		/// <summary>
		/// btnClose is not touched here, so it stays usable as the Cancel button while inputs are
		/// locked.
		/// </summary>
		private void EnableAll(bool isEnable)
		{
			txtFile.Enabled=isEnable;
			txtFileUri.Enabled=isEnable;
			txtUri.Enabled=isEnable;
			chkVarifyFile.Enabled=isEnable;
			chkVarifyUri.Enabled=isEnable;
			btnBrowse.Enabled=isEnable;
			btnGeneratefromFile.Enabled=isEnable;
			btnGeneratefromUri.Enabled=isEnable;
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Working and Cancel both keep the timer polling. Only Close stops it, restores the
			// inputs and clears the progress panel.
			if(Generator.State==ButtonCloseCancelState.Close)
			{
				timer.Stop();
				btnClose.Text="Close";
				this.EnableAll(true);
				btnClose.Enabled =true;
				statusBarPanel2.Reset();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The same button either closes the form or asks to cancel, depending on the shared
			// generator state. In Cancel it does nothing.
			switch(Generator.State)
			{
				case ButtonCloseCancelState.Close:
				
					this.Close();
					break;
				case ButtonCloseCancelState.Working:
					DialogResult res=MessageBox.Show("Do you really want to cancel the operation?","RSS Feed Generator",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if(res==DialogResult.Yes)
					{
						// Cancel only records a request; the running job has to notice it. The
						// button stays disabled until the timer sees Close, so the request cannot
						// be sent twice.
						Generator.State =ButtonCloseCancelState.Cancel;	
						btnClose.Enabled=false;
						statusBarPanel2.Reset();
						statusBarPanel1.Text="Cancelling...";
					}
					break;
			
			}
		}
	}
}
