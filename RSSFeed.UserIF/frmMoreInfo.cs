/*
 * Edits the image, cloud and text input sections of the shared RSS data set that
 * Generator.RSSDataSet exposes, through text boxes bound to the first row of the tables of those
 * names. The constructor builds the controls, then InitializeControls adds a blank row to any of
 * the three tables that has none and binds the boxes to it, so typing writes straight into the
 * data set. OK runs ValidateInput, which accepts a group only when it is wholly filled or wholly
 * empty, then commits complete groups with AcceptChanges and closes. Cancel rolls the whole data
 * set back with RejectChanges.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RSSFeed.RSSClassLib;

namespace RSSFeed.UserIF
{
	/// <summary>
	/// Summary description for frmMoreInfo.
	/// </summary>
	public class frmMoreInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each group pairs a label with a text box per element; a label starting with an asterisk
		/// marks a field that ValidateInput requires once any field of its group has text.
		/// </summary>
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grpImage;
		private System.Windows.Forms.GroupBox grpCloud;
		private System.Windows.Forms.GroupBox grpTextInput;
		private System.Windows.Forms.Label lblImageUrl;
		private System.Windows.Forms.TextBox txtImageUrl;
		private System.Windows.Forms.Label lblImageTitle;
		private System.Windows.Forms.TextBox txtImageTitle;
		private System.Windows.Forms.Label lblImageLink;
		private System.Windows.Forms.TextBox txtImageLink;
		private System.Windows.Forms.Label lblImageDescription;
		private System.Windows.Forms.TextBox txtImageDescription;
		private System.Windows.Forms.Label lblCloudDomain;
		private System.Windows.Forms.TextBox txtCloudDomain;
		private System.Windows.Forms.Label lblCloudPort;
		private System.Windows.Forms.TextBox txtCloudPort;
		private System.Windows.Forms.Label lblCloudPath;
		private System.Windows.Forms.TextBox txtCloudPath;
		private System.Windows.Forms.Label lblCloudRegisterProcedure;
		private System.Windows.Forms.TextBox txtCloudRegisterProcedure;
		private System.Windows.Forms.Label lblTextInputTitle;
		private System.Windows.Forms.Label lblTextInputDescription;
		private System.Windows.Forms.Label lblTextInputName;
		private System.Windows.Forms.Label lblTextInputLink;
		private System.Windows.Forms.TextBox txtTextInputTitle;
		private System.Windows.Forms.TextBox txtTextInputDescription;
		private System.Windows.Forms.TextBox txtTextInputName;
		private System.Windows.Forms.TextBox txtTextInputLink;
		private System.Windows.Forms.Label lblRequired;
		private System.Windows.Forms.Label lblCloudProtocol;
		private System.Windows.Forms.TextBox txtCloudProtocol;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Construction reads Generator.RSSDataSet at once, so the image, cloud and textInput
		/// tables must already exist with the columns bound below; a missing table name makes the
		/// indexer return null and the Rows access throw.
		/// </summary>
		public frmMoreInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must run after InitializeComponent, because it binds the controls that
			// InitializeComponent creates.
			InitializeControls();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMoreInfo));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpImage = new System.Windows.Forms.GroupBox();
			this.txtImageDescription = new System.Windows.Forms.TextBox();
			this.lblImageDescription = new System.Windows.Forms.Label();
			this.txtImageLink = new System.Windows.Forms.TextBox();
			this.lblImageLink = new System.Windows.Forms.Label();
			this.txtImageTitle = new System.Windows.Forms.TextBox();
			this.lblImageTitle = new System.Windows.Forms.Label();
			this.txtImageUrl = new System.Windows.Forms.TextBox();
			this.lblImageUrl = new System.Windows.Forms.Label();
			this.grpCloud = new System.Windows.Forms.GroupBox();
			this.txtCloudProtocol = new System.Windows.Forms.TextBox();
			this.lblCloudProtocol = new System.Windows.Forms.Label();
			this.txtCloudRegisterProcedure = new System.Windows.Forms.TextBox();
			this.lblCloudRegisterProcedure = new System.Windows.Forms.Label();
			this.txtCloudPath = new System.Windows.Forms.TextBox();
			this.lblCloudPath = new System.Windows.Forms.Label();
			this.txtCloudPort = new System.Windows.Forms.TextBox();
			this.lblCloudPort = new System.Windows.Forms.Label();
			this.txtCloudDomain = new System.Windows.Forms.TextBox();
			this.lblCloudDomain = new System.Windows.Forms.Label();
			this.grpTextInput = new System.Windows.Forms.GroupBox();
			this.txtTextInputLink = new System.Windows.Forms.TextBox();
			this.txtTextInputName = new System.Windows.Forms.TextBox();
			this.txtTextInputDescription = new System.Windows.Forms.TextBox();
			this.txtTextInputTitle = new System.Windows.Forms.TextBox();
			this.lblTextInputLink = new System.Windows.Forms.Label();
			this.lblTextInputName = new System.Windows.Forms.Label();
			this.lblTextInputDescription = new System.Windows.Forms.Label();
			this.lblTextInputTitle = new System.Windows.Forms.Label();
			this.lblRequired = new System.Windows.Forms.Label();
			this.grpImage.SuspendLayout();
			this.grpCloud.SuspendLayout();
			this.grpTextInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(184, 528);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(96, 23);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 528);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpImage
			// 
			this.grpImage.Controls.Add(this.txtImageDescription);
			this.grpImage.Controls.Add(this.lblImageDescription);
			this.grpImage.Controls.Add(this.txtImageLink);
			this.grpImage.Controls.Add(this.lblImageLink);
			this.grpImage.Controls.Add(this.txtImageTitle);
			this.grpImage.Controls.Add(this.lblImageTitle);
			this.grpImage.Controls.Add(this.txtImageUrl);
			this.grpImage.Controls.Add(this.lblImageUrl);
			this.grpImage.Location = new System.Drawing.Point(16, 16);
			this.grpImage.Name = "grpImage";
			this.grpImage.Size = new System.Drawing.Size(600, 184);
			this.grpImage.TabIndex = 2;
			this.grpImage.TabStop = false;
			this.grpImage.Text = "Image";
			// 
			// txtImageDescription
			// 
			this.txtImageDescription.Location = new System.Drawing.Point(104, 114);
			this.txtImageDescription.Multiline = true;
			this.txtImageDescription.Name = "txtImageDescription";
			this.txtImageDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtImageDescription.Size = new System.Drawing.Size(480, 56);
			this.txtImageDescription.TabIndex = 3;
			this.txtImageDescription.Text = "";
			// 
			// lblImageDescription
			// 
			this.lblImageDescription.Location = new System.Drawing.Point(16, 130);
			this.lblImageDescription.Name = "lblImageDescription";
			this.lblImageDescription.TabIndex = 6;
			this.lblImageDescription.Text = "Description";
			// 
			// txtImageLink
			// 
			this.txtImageLink.Location = new System.Drawing.Point(104, 82);
			this.txtImageLink.Name = "txtImageLink";
			this.txtImageLink.Size = new System.Drawing.Size(480, 21);
			this.txtImageLink.TabIndex = 2;
			this.txtImageLink.Text = "";
			// 
			// lblImageLink
			// 
			this.lblImageLink.Location = new System.Drawing.Point(16, 82);
			this.lblImageLink.Name = "lblImageLink";
			this.lblImageLink.TabIndex = 4;
			this.lblImageLink.Text = "*Link";
			// 
			// txtImageTitle
			// 
			this.txtImageTitle.Location = new System.Drawing.Point(104, 50);
			this.txtImageTitle.Name = "txtImageTitle";
			this.txtImageTitle.Size = new System.Drawing.Size(480, 21);
			this.txtImageTitle.TabIndex = 1;
			this.txtImageTitle.Text = "";
			// 
			// lblImageTitle
			// 
			this.lblImageTitle.Location = new System.Drawing.Point(16, 50);
			this.lblImageTitle.Name = "lblImageTitle";
			this.lblImageTitle.TabIndex = 2;
			this.lblImageTitle.Text = "*Title";
			// 
			// txtImageUrl
			// 
			this.txtImageUrl.Location = new System.Drawing.Point(104, 18);
			this.txtImageUrl.Name = "txtImageUrl";
			this.txtImageUrl.Size = new System.Drawing.Size(480, 21);
			this.txtImageUrl.TabIndex = 0;
			this.txtImageUrl.Text = "";
			// 
			// lblImageUrl
			// 
			this.lblImageUrl.Location = new System.Drawing.Point(16, 18);
			this.lblImageUrl.Name = "lblImageUrl";
			this.lblImageUrl.TabIndex = 0;
			this.lblImageUrl.Text = "*Url";
			// 
			// grpCloud
			// 
			this.grpCloud.Controls.Add(this.txtCloudProtocol);
			this.grpCloud.Controls.Add(this.lblCloudProtocol);
			this.grpCloud.Controls.Add(this.txtCloudRegisterProcedure);
			this.grpCloud.Controls.Add(this.lblCloudRegisterProcedure);
			this.grpCloud.Controls.Add(this.txtCloudPath);
			this.grpCloud.Controls.Add(this.lblCloudPath);
			this.grpCloud.Controls.Add(this.txtCloudPort);
			this.grpCloud.Controls.Add(this.lblCloudPort);
			this.grpCloud.Controls.Add(this.txtCloudDomain);
			this.grpCloud.Controls.Add(this.lblCloudDomain);
			this.grpCloud.Location = new System.Drawing.Point(16, 208);
			this.grpCloud.Name = "grpCloud";
			this.grpCloud.Size = new System.Drawing.Size(600, 120);
			this.grpCloud.TabIndex = 3;
			this.grpCloud.TabStop = false;
			this.grpCloud.Text = "Cloud";
			// 
			// txtCloudProtocol
			// 
			this.txtCloudProtocol.Location = new System.Drawing.Point(440, 56);
			this.txtCloudProtocol.Name = "txtCloudProtocol";
			this.txtCloudProtocol.Size = new System.Drawing.Size(144, 21);
			this.txtCloudProtocol.TabIndex = 7;
			this.txtCloudProtocol.Text = "";
			// 
			// lblCloudProtocol
			// 
			this.lblCloudProtocol.Location = new System.Drawing.Point(384, 56);
			this.lblCloudProtocol.Name = "lblCloudProtocol";
			this.lblCloudProtocol.TabIndex = 8;
			this.lblCloudProtocol.Text = "*Protocol";
			// 
			// txtCloudRegisterProcedure
			// 
			this.txtCloudRegisterProcedure.Location = new System.Drawing.Point(136, 85);
			this.txtCloudRegisterProcedure.Name = "txtCloudRegisterProcedure";
			this.txtCloudRegisterProcedure.Size = new System.Drawing.Size(448, 21);
			this.txtCloudRegisterProcedure.TabIndex = 8;
			this.txtCloudRegisterProcedure.Text = "";
			// 
			// lblCloudRegisterProcedure
			// 
			this.lblCloudRegisterProcedure.Location = new System.Drawing.Point(16, 85);
			this.lblCloudRegisterProcedure.Name = "lblCloudRegisterProcedure";
			this.lblCloudRegisterProcedure.Size = new System.Drawing.Size(112, 23);
			this.lblCloudRegisterProcedure.TabIndex = 6;
			this.lblCloudRegisterProcedure.Text = "*RegisterProcedure";
			// 
			// txtCloudPath
			// 
			this.txtCloudPath.Location = new System.Drawing.Point(216, 56);
			this.txtCloudPath.Name = "txtCloudPath";
			this.txtCloudPath.Size = new System.Drawing.Size(160, 21);
			this.txtCloudPath.TabIndex = 6;
			this.txtCloudPath.Text = "";
			// 
			// lblCloudPath
			// 
			this.lblCloudPath.Location = new System.Drawing.Point(168, 53);
			this.lblCloudPath.Name = "lblCloudPath";
			this.lblCloudPath.TabIndex = 4;
			this.lblCloudPath.Text = "*Path";
			// 
			// txtCloudPort
			// 
			this.txtCloudPort.Location = new System.Drawing.Point(104, 53);
			this.txtCloudPort.Name = "txtCloudPort";
			this.txtCloudPort.Size = new System.Drawing.Size(56, 21);
			this.txtCloudPort.TabIndex = 5;
			this.txtCloudPort.Text = "";
			// 
			// lblCloudPort
			// 
			this.lblCloudPort.Location = new System.Drawing.Point(16, 53);
			this.lblCloudPort.Name = "lblCloudPort";
			this.lblCloudPort.TabIndex = 2;
			this.lblCloudPort.Text = "*Port";
			// 
			// txtCloudDomain
			// 
			this.txtCloudDomain.Location = new System.Drawing.Point(104, 21);
			this.txtCloudDomain.Name = "txtCloudDomain";
			this.txtCloudDomain.Size = new System.Drawing.Size(480, 21);
			this.txtCloudDomain.TabIndex = 4;
			this.txtCloudDomain.Text = "";
			// 
			// lblCloudDomain
			// 
			this.lblCloudDomain.Location = new System.Drawing.Point(16, 21);
			this.lblCloudDomain.Name = "lblCloudDomain";
			this.lblCloudDomain.TabIndex = 0;
			this.lblCloudDomain.Text = "*Domain";
			// 
			// grpTextInput
			// 
			this.grpTextInput.Controls.Add(this.txtTextInputLink);
			this.grpTextInput.Controls.Add(this.txtTextInputName);
			this.grpTextInput.Controls.Add(this.txtTextInputDescription);
			this.grpTextInput.Controls.Add(this.txtTextInputTitle);
			this.grpTextInput.Controls.Add(this.lblTextInputLink);
			this.grpTextInput.Controls.Add(this.lblTextInputName);
			this.grpTextInput.Controls.Add(this.lblTextInputDescription);
			this.grpTextInput.Controls.Add(this.lblTextInputTitle);
			this.grpTextInput.Location = new System.Drawing.Point(16, 336);
			this.grpTextInput.Name = "grpTextInput";
			this.grpTextInput.Size = new System.Drawing.Size(600, 176);
			this.grpTextInput.TabIndex = 4;
			this.grpTextInput.TabStop = false;
			this.grpTextInput.Text = "Text Input";
			// 
			// txtTextInputLink
			// 
			this.txtTextInputLink.Location = new System.Drawing.Point(96, 140);
			this.txtTextInputLink.Name = "txtTextInputLink";
			this.txtTextInputLink.Size = new System.Drawing.Size(488, 21);
			this.txtTextInputLink.TabIndex = 12;
			this.txtTextInputLink.Text = "";
			// 
			// txtTextInputName
			// 
			this.txtTextInputName.Location = new System.Drawing.Point(96, 108);
			this.txtTextInputName.Name = "txtTextInputName";
			this.txtTextInputName.Size = new System.Drawing.Size(488, 21);
			this.txtTextInputName.TabIndex = 11;
			this.txtTextInputName.Text = "";
			// 
			// txtTextInputDescription
			// 
			this.txtTextInputDescription.Location = new System.Drawing.Point(96, 52);
			this.txtTextInputDescription.Multiline = true;
			this.txtTextInputDescription.Name = "txtTextInputDescription";
			this.txtTextInputDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTextInputDescription.Size = new System.Drawing.Size(488, 48);
			this.txtTextInputDescription.TabIndex = 10;
			this.txtTextInputDescription.Text = "";
			// 
			// txtTextInputTitle
			// 
			this.txtTextInputTitle.Location = new System.Drawing.Point(96, 20);
			this.txtTextInputTitle.Name = "txtTextInputTitle";
			this.txtTextInputTitle.Size = new System.Drawing.Size(488, 21);
			this.txtTextInputTitle.TabIndex = 9;
			this.txtTextInputTitle.Text = "";
			// 
			// lblTextInputLink
			// 
			this.lblTextInputLink.Location = new System.Drawing.Point(16, 140);
			this.lblTextInputLink.Name = "lblTextInputLink";
			this.lblTextInputLink.TabIndex = 3;
			this.lblTextInputLink.Text = "*Link";
			// 
			// lblTextInputName
			// 
			this.lblTextInputName.Location = new System.Drawing.Point(16, 108);
			this.lblTextInputName.Name = "lblTextInputName";
			this.lblTextInputName.TabIndex = 2;
			this.lblTextInputName.Text = "*Name";
			// 
			// lblTextInputDescription
			// 
			this.lblTextInputDescription.Location = new System.Drawing.Point(16, 52);
			this.lblTextInputDescription.Name = "lblTextInputDescription";
			this.lblTextInputDescription.TabIndex = 1;
			this.lblTextInputDescription.Text = "*Description";
			// 
			// lblTextInputTitle
			// 
			this.lblTextInputTitle.Location = new System.Drawing.Point(16, 20);
			this.lblTextInputTitle.Name = "lblTextInputTitle";
			this.lblTextInputTitle.TabIndex = 0;
			this.lblTextInputTitle.Text = "*Title";
			// 
			// lblRequired
			// 
			this.lblRequired.Location = new System.Drawing.Point(16, 528);
			this.lblRequired.Name = "lblRequired";
			this.lblRequired.Size = new System.Drawing.Size(160, 23);
			this.lblRequired.TabIndex = 5;
			this.lblRequired.Text = "* - This fiend is Required";
			// 
			// frmMoreInfo
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(632, 573);
			this.Controls.Add(this.lblRequired);
			this.Controls.Add(this.grpTextInput);
			this.Controls.Add(this.grpCloud);
			this.Controls.Add(this.grpImage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMoreInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "More Info     ";
			this.grpImage.ResumeLayout(false);
			this.grpCloud.ResumeLayout(false);
			this.grpTextInput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region My Methods
		private void InitializeControls()
		{
			// set initial value
			txtImageDescription.Text = "";
			// These resets run before the bindings exist; once bound, each box shows the value
			// held in the first row instead.
			txtImageLink.Text = "";
			txtImageTitle.Text = "";
			txtImageUrl.Text = "";

			txtTextInputDescription.Text = "";
			txtTextInputLink.Text = "";
			txtTextInputName.Text = "";
			txtTextInputTitle.Text = "";

			txtCloudDomain.Text = "";
			txtCloudPath.Text = "";
			txtCloudPort.Text = "";
			txtCloudRegisterProcedure.Text = "";
			txtCloudProtocol.Text = "";


			// create initial row if not exists
			// Image
			if(Generator.RSSDataSet.Tables["image"].Rows.Count <= 0)
			{
				// A bound text box needs a current row to write into, and with an empty table the
				// typed text would be stored nowhere. The new row enters the Added state, so a
				// later AcceptChanges commits it and RejectChanges removes it.
				DataRow imageNewRow;
				imageNewRow = Generator.RSSDataSet.Tables["image"].NewRow();

				imageNewRow["url"]  = "";
				imageNewRow["title"] = "";
				imageNewRow["link"] = "";
				imageNewRow["description"] = "";

				Generator.RSSDataSet.Tables["image"].Rows.Add(imageNewRow);
			}

			// Cloud	
			if(Generator.RSSDataSet.Tables["cloud"].Rows.Count <= 0)
			{
				DataRow cloudNewRow;
				cloudNewRow = Generator.RSSDataSet.Tables["cloud"].NewRow();

				cloudNewRow["domain"] = "";
				cloudNewRow["port"] = "";
				cloudNewRow["path"] = "";
				cloudNewRow["protocol"] = "";
				cloudNewRow["registerProcedure"] = "";

				Generator.RSSDataSet.Tables["cloud"].Rows.Add(cloudNewRow);
			}

			// TextInput
			if(Generator.RSSDataSet.Tables["textInput"].Rows.Count <= 0)
			{
				DataRow textInputNewRow;
				textInputNewRow = Generator.RSSDataSet.Tables["textInput"].NewRow();

				textInputNewRow["title"]  = "";
				textInputNewRow["description"] = "";
				textInputNewRow["link"] = "";
				textInputNewRow["name"] = "";

				Generator.RSSDataSet.Tables["textInput"].Rows.Add(textInputNewRow);
			}
	

			// databinding
			// Image
			this.txtImageDescription.DataBindings.Add("Text", Generator.RSSDataSet.Tables["image"], "description");
			this.txtImageLink.DataBindings.Add("Text", Generator.RSSDataSet.Tables["image"], "link");
			this.txtImageTitle.DataBindings.Add("Text", Generator.RSSDataSet.Tables["image"], "title");
			this.txtImageUrl.DataBindings.Add("Text", Generator.RSSDataSet.Tables["image"], "url");
			// The bindings above are added against the DataTable, which shares this currency
			// manager with the table's DefaultView. Setting Position to 0 ties the text boxes to
			// the first row whenever the table has more than one.
			CurrencyManager imageCurrencyManager = (CurrencyManager) this.BindingContext[Generator.RSSDataSet.Tables["image"].DefaultView];
			imageCurrencyManager.Position = 0;

			// Cloud
			this.txtCloudDomain.DataBindings.Add("Text", Generator.RSSDataSet.Tables["cloud"], "domain");
			this.txtCloudPath.DataBindings.Add("Text", Generator.RSSDataSet.Tables["cloud"], "path");
			this.txtCloudPort.DataBindings.Add("Text", Generator.RSSDataSet.Tables["cloud"], "port");
			this.txtCloudRegisterProcedure.DataBindings.Add("Text", Generator.RSSDataSet.Tables["cloud"], "registerProcedure");
			this.txtCloudProtocol.DataBindings.Add("Text", Generator.RSSDataSet.Tables["cloud"], "protocol");
			// The cloud and text input bindings repeat the image pattern: bind against the table,
			// then pin the view's currency manager to row 0.
			CurrencyManager cloudCurrencyManager = (CurrencyManager) this.BindingContext[Generator.RSSDataSet.Tables["cloud"].DefaultView];
			cloudCurrencyManager.Position = 0;

			// TextInput
			this.txtTextInputDescription.DataBindings.Add("Text", Generator.RSSDataSet.Tables["textInput"], "description");
			this.txtTextInputLink.DataBindings.Add("Text", Generator.RSSDataSet.Tables["textInput"], "link");
			this.txtTextInputName.DataBindings.Add("Text", Generator.RSSDataSet.Tables["textInput"], "name");
			this.txtTextInputTitle.DataBindings.Add("Text", Generator.RSSDataSet.Tables["textInput"], "title");
			CurrencyManager textInputCurrencyManager = (CurrencyManager) this.BindingContext[Generator.RSSDataSet.Tables["textInput"].DefaultView];
			textInputCurrencyManager.Position = 0;
		}

		/// <summary>
		/// With Url "a" and Title and Link empty, the first image test is true and the second
		/// false, so the Image line is added; with all three empty neither test passes and nothing
		/// is added. A field holding only spaces counts as filled, since each test is an exact
		/// comparison with "".
		/// </summary>
		private string ValidateInput()
		{
			// Returns an empty string when every group is either complete or wholly empty.
			// Otherwise it returns one line per incomplete group.
			string errorMessage = "";

			// image
			if(txtImageUrl.Text != "" || txtImageTitle.Text != "" || txtImageLink.Text != "")
			{
				// A group counts as started when any checked field has text, and then every
				// checked field must have text. The image description is optional and plays no
				// part in this check.
				if(!(txtImageUrl.Text != "" && txtImageTitle.Text != "" && txtImageLink.Text != ""))
				{
					// Each message ends in a line break so that messages for several groups stack
					// one per line in the box that btnOk_Click shows.
					errorMessage += "One or more required field in Image group is emety \n\r";
				}
			}

			// Cloud
			if( txtCloudDomain.Text != "" || 
				txtCloudPath.Text != "" ||
				txtCloudProtocol.Text != "" ||
				txtCloudPort.Text != "" ||
				txtCloudRegisterProcedure.Text != "" )
			{
				// Unlike Image, every Cloud field, protocol included, takes part in both tests.
				if(!(txtCloudDomain.Text != "" && 
					txtCloudPath.Text != "" && 
					txtCloudProtocol.Text != "" && 
					txtCloudPort.Text != "" && 
					txtCloudRegisterProcedure.Text != ""))
				{
					errorMessage += "One or more required field in Cloud group is emety \n\r";
				}
			}

			//TextInput
			if(	txtTextInputDescription.Text != "" ||
				txtTextInputLink.Text != "" ||
				txtTextInputTitle.Text != "" ||
				txtTextInputName.Text != "" )
			{
				// Here the description is required too, so all four Text Input fields must be
				// filled together.
				if(!(txtTextInputDescription.Text != "" &&
					txtTextInputLink.Text != "" &&
					txtTextInputTitle.Text != "" &&
					txtTextInputName.Text != ""))
				{
					errorMessage += "One or more required field in Text Input group is emety \n\r";
				}
			}

			return errorMessage;
		}
		#endregion

		#region Event Handling Methods
		/// <summary>
		/// Pressing Enter runs this handler too, since the form's AcceptButton is btnOk.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// validate input
			string errorMessage = ValidateInput();
			// Any incomplete group blocks the whole dialog, and no group is committed until all of
			// them pass.
			if(errorMessage != "")
			{
				MessageBox.Show(errorMessage, "RSS Feed Creator", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Returns without closing, so the user can correct the fields. The data set keeps
				// the pending edits.
				return;
			}

			// accpet changes
			// Image
			if(txtImageUrl.Text != "" && txtImageTitle.Text != "" && txtImageLink.Text != "" )
			{
				// Commits only a group whose required fields are all filled, so the current values
				// become the baseline that a later RejectChanges returns to. A group left empty is
				// never committed.
				Generator.RSSDataSet.Tables["image"].AcceptChanges();
			}

			// Cloud
			if(txtCloudDomain.Text != "" && txtCloudPath.Text != "" && txtCloudPort.Text != "" && txtCloudRegisterProcedure.Text != "")
			{
				// This test leaves out the protocol box, which ValidateInput does check; since
				// validation has already passed, a Cloud group with the other four fields filled
				// also has its protocol filled.
				Generator.RSSDataSet.Tables["cloud"].AcceptChanges();
			}

			// TextInput
			if(txtTextInputDescription.Text != "" && txtTextInputLink.Text != "" && txtTextInputTitle.Text != "" && txtTextInputName.Text != "")
			{
				// AcceptChanges works on the whole table, so it also commits any other rows of
				// textInput, not just the bound first row.
				Generator.RSSDataSet.Tables["textInput"].AcceptChanges();
			}

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Rolls back every table in the shared data set, including edits made elsewhere since
			// the last AcceptChanges, and removes any blank row that InitializeControls added here
			// for a group that had no row.
			Generator.RSSDataSet.RejectChanges();
			// Escape reaches here as well, because btnCancel is the form's CancelButton, so it
			// also rolls back the data set.
			this.Close();
		}
		#endregion
	}
}
