/*
 * Shows a fixed-size dialog with the program's name and the running assembly's version. OK is both
 * the accept button and the source of DialogResult.OK, so Enter or a click on OK closes it.
 */
using System;
using System.Windows.Forms;

namespace medUCC
{
	/// <summary>
	/// About dialog: the program's name and version.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		#region Variable Declaration
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOK;
		#endregion

		#region Constructor
		public frmAbout()
		{
			//Required to support the Designer
			InitializeComponent();

			// The version comes from the assembly at run time, so it follows the build without any
			// edit to the designer code.
			lblVersion.Text = "version " + typeof(frmAbout).Assembly.GetName().Version;
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// required method for designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblName.Location = new System.Drawing.Point(15, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(230, 25);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "medUCC";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(15, 45);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(230, 20);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(80, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 21);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 115);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "about medUCC";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
