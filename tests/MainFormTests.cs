/*
 * Drives MainForm end to end. Csv writes the input text to a temp file, Generate fills the boxes
 * and clicks Generate, and each test then reads the script at sUitvoer or inspects the form's
 * message form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SQL_generator.Tests
{
	/// <summary>
	/// Drives the main window as a user does: fill the boxes, click Generate, read the script or
	/// the message form.
	/// </summary>
	public class MainFormTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test writes to its own temp output
		/// file.
		/// </summary>
		private string sUitvoer = Path.GetTempFileName();

		private MainForm Generate(string invoer, string tabel, bool createTable)
		{
			MainForm form = new MainForm();
			form.Show();
			form.txtInput.Text = invoer;
			form.txtOutput.Text = sUitvoer;
			form.txtTable.Text = tabel;
			form.chkCreateTable.Checked = createTable;
			// PerformClick only raises Click on a selectable button, so the form is shown first.
			// The handler runs synchronously and closes the output file in its finally block
			// before this returns.
			form.btnGenerate.PerformClick();
			return form;
		}

		private string Csv(string tekst)
		{
			string invoer = Path.GetTempFileName();
			File.WriteAllText(invoer, tekst);
			return invoer;
		}

		[Fact]
		public void WritesHeaderCreateTableAndEscapedInserts()
		{
			// The header line gives three columns. The expected lines show backticks doubled
			// inside identifiers, and quotes and backslashes escaped with a backslash inside
			// values.
			Generate(Csv("naam;a`b;pad\nJan;O'Brien;C:\\temp\nPiet;x;y\n"), "personen", true);
			string sql = File.ReadAllText(sUitvoer);
			Assert.StartsWith("##########################################" + Environment.NewLine + "## Generated with SQL generator!", sql);
			Assert.Contains("CREATE TABLE `personen` (`naam` VARCHAR(100),\r\n`a``b` VARCHAR(100),\r\n`pad` VARCHAR(100));", sql);
			Assert.Contains("INSERT INTO `personen` (`naam`, `a``b`, `pad`) VALUES('Jan', 'O\\'Brien', 'C:\\\\temp');", sql);
			Assert.Contains("INSERT INTO `personen` (`naam`, `a``b`, `pad`) VALUES('Piet', 'x', 'y');", sql);
		}

		[Fact]
		public void TableNameWithSpaceAndBacktickIsQuoted()
		{
			Generate(Csv("a\n1\n"), "mijn `tabel`", true);
			string sql = File.ReadAllText(sUitvoer);
			Assert.Contains("CREATE TABLE `mijn ``tabel``` (`a` VARCHAR(100));", sql);
			Assert.Contains("INSERT INTO `mijn ``tabel``` (`a`) VALUES('1');", sql);
		}

		[Fact]
		public void UncheckedBoxAndEmptyNameWriteOnlyInsertsIntoTabelX()
		{
			Generate(Csv("a;b\n1;2\n"), "", false);
			string sql = File.ReadAllText(sUitvoer);
			Assert.DoesNotContain("CREATE TABLE", sql);
			Assert.Contains("INSERT INTO `TabelX` (`a`, `b`) VALUES('1', '2');", sql);
		}

		[Fact]
		public void MissingInputShowsMessageAndCloseHidesIt()
		{
			// ReadAllLines throws for this missing file. The handler puts the exception message,
			// which names the path, on the message form and then shows its button.
			string invoer = Path.Combine(Path.GetTempPath(), "ontbreekt.csv");
			MessageForm frmMessage = Generate(invoer, "", true).frmMessage;
			Button btnClose = (Button)frmMessage.Controls["btnClose"];
			Assert.Contains(invoer, frmMessage.Controls["lblMessage"].Text);
			Assert.True(btnClose.Visible);
			btnClose.PerformClick();
			Assert.False(frmMessage.Visible);
		}
	}
}
