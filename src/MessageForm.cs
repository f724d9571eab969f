using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SQL_generator
{
	/// <summary>
	/// Summary description for MessageForm.
	/// </summary>
	public class MessageForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Label shows whatever SetText last set; its text is centred in a fixed 304x72 area.
		/// </summary>
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public MessageForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit dispose; finalizer calls skip
			// them.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(304, 72);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(120, 88);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// MessageForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageForm";
			this.ShowInTaskbar = false;
			this.Text = "Message";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Hides rather than closes, so the same form can be shown again later.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Hide();       
		}

		public void SetText(string tekst)
		{
			this.lblMessage.Text= tekst;
		}

		/// <summary>
		/// True shows the close button, false hides it; the dialog has no control box, so a hidden
		/// button leaves no way to dismiss it by mouse.
		/// </summary>
		public void SetButton(bool b)
		{
			if(b == true)
			  btnClose.Show();   
			else
			  btnClose.Hide();
		}
	}

}
