using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace SQL_generator
{
	/// <summary>
	/// Main window: turns a text file with ';'-separated fields into a MySQL script.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label lblInput;
		internal System.Windows.Forms.TextBox txtInput;
		internal System.Windows.Forms.Label lblOutput;
		internal System.Windows.Forms.TextBox txtOutput;
		internal System.Windows.Forms.Label lblTable;
		internal System.Windows.Forms.TextBox txtTable;
		internal System.Windows.Forms.CheckBox chkCreateTable;
		internal System.Windows.Forms.Button btnGenerate;
		/// <summary>
		/// One message form for every run; its Close only hides it, so it is shown again.
		/// </summary>
		internal MessageForm frmMessage = new MessageForm();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				frmMessage.Dispose();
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
			this.lblInput = new System.Windows.Forms.Label();
			this.txtInput = new System.Windows.Forms.TextBox();
			this.lblOutput = new System.Windows.Forms.Label();
			this.txtOutput = new System.Windows.Forms.TextBox();
			this.lblTable = new System.Windows.Forms.Label();
			this.txtTable = new System.Windows.Forms.TextBox();
			this.chkCreateTable = new System.Windows.Forms.CheckBox();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInput
			// 
			this.lblInput.Location = new System.Drawing.Point(8, 11);
			this.lblInput.Name = "lblInput";
			this.lblInput.Size = new System.Drawing.Size(80, 16);
			this.lblInput.TabIndex = 0;
			this.lblInput.Text = "Input file";
			// 
			// txtInput
			// 
			this.txtInput.Location = new System.Drawing.Point(96, 8);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(216, 20);
			this.txtInput.TabIndex = 1;
			// 
			// lblOutput
			// 
			this.lblOutput.Location = new System.Drawing.Point(8, 43);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(80, 16);
			this.lblOutput.TabIndex = 2;
			this.lblOutput.Text = "Output file";
			// 
			// txtOutput
			// 
			this.txtOutput.Location = new System.Drawing.Point(96, 40);
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.Size = new System.Drawing.Size(216, 20);
			this.txtOutput.TabIndex = 3;
			// 
			// lblTable
			// 
			this.lblTable.Location = new System.Drawing.Point(8, 75);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(80, 16);
			this.lblTable.TabIndex = 4;
			this.lblTable.Text = "Table name";
			// 
			// txtTable
			// 
			this.txtTable.Location = new System.Drawing.Point(96, 72);
			this.txtTable.Name = "txtTable";
			this.txtTable.Size = new System.Drawing.Size(216, 20);
			this.txtTable.TabIndex = 5;
			// 
			// chkCreateTable
			// 
			this.chkCreateTable.Checked = true;
			this.chkCreateTable.Location = new System.Drawing.Point(96, 104);
			this.chkCreateTable.Name = "chkCreateTable";
			this.chkCreateTable.Size = new System.Drawing.Size(120, 24);
			this.chkCreateTable.TabIndex = 6;
			this.chkCreateTable.Text = "Create table";
			// 
			// btnGenerate
			// 
			this.btnGenerate.Location = new System.Drawing.Point(237, 104);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.TabIndex = 7;
			this.btnGenerate.Text = "Generate";
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 136);
			this.Controls.Add(this.btnGenerate);
			this.Controls.Add(this.chkCreateTable);
			this.Controls.Add(this.txtTable);
			this.Controls.Add(this.lblTable);
			this.Controls.Add(this.txtOutput);
			this.Controls.Add(this.lblOutput);
			this.Controls.Add(this.txtInput);
			this.Controls.Add(this.lblInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "SQL generator";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The first line holds the column names, each further line one row; fields are split on ';'.
		/// CreateTable always runs, since InsertInto reuses its column list; the box only decides
		/// whether CREATE TABLE is written.
		/// </summary>
		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			frmMessage.SetText("Generating...");
			frmMessage.SetButton(false);
			frmMessage.Show();
			frmMessage.Refresh();
			try
			{
				string[] regels = File.ReadAllLines(txtInput.Text);
				string[] kolommen = regels[0].Split(';');
				SQLfunctions sql = new SQLfunctions(txtOutput.Text, txtTable.Text, kolommen.Length, regels.Length - 1);
				try
				{
					sql.CreateTable(new ArrayList(kolommen), chkCreateTable.Checked);
					for(int i=1;i<regels.Length;i++)
						sql.InsertInto(new ArrayList(regels[i].Split(';')));
				}
				finally
				{
					sql.CloseFile();
				}
				frmMessage.SetText("Wrote " + (regels.Length - 1) + " rows to " + txtOutput.Text + ".");
			}
			catch(Exception ex)
			{
				frmMessage.SetText(ex.Message);
			}
			frmMessage.SetButton(true);
		}
	}
}
