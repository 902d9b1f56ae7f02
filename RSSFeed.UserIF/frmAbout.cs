using System;
using System.Drawing;
using System.Windows.Forms;
using RSSFeed.RSSClassLib;

namespace RSSFeed.UserIF
{
	/// <summary>
	/// The About box: the program's name and logo.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnOk;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The logo is embedded in this program, so it is looked up from here.
			picLogo.Image = Image.FromStream(ResourceCollection.ImageFromResource());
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
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.lblName = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// picLogo
			// 
			this.picLogo.Location = new System.Drawing.Point(16, 16);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(88, 31);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLogo.TabIndex = 0;
			this.picLogo.TabStop = false;
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.Location = new System.Drawing.Point(120, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(200, 32);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "RSS Feed Creator";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(128, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(336, 112);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.picLogo);
			this.Font = new System.Drawing.Font("Arial", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About RSS Feed Creator";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
