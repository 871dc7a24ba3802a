using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using medUCC;
using Xunit;

namespace medUCC.Tests
{
	/// <summary>
	/// Drives frmAcme through its own controls, as a user does.
	/// </summary>
	public class frmAcmeTests
	{
		// where frmAcme reads and writes medUCC.ini
		static readonly string exeDir = Path.GetDirectoryName(Application.ExecutablePath);

		static frmAcme Open(string ini)
		{
			File.WriteAllText(Path.Combine(exeDir, "medUCC.ini"), ini);
			frmAcme form = new frmAcme();
			form.Show();
			return form;
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		static ToolStripItem Menu(Form form, string name)
		{
			return ((ToolStripMenuItem)Find<MenuStrip>(form, "menuStrip1").Items["mnuMed"]).DropDownItems[name];
		}

		static void WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(done());
		}

		[Fact]
		public void StartLoadsTheSavedSettings()
		{
			using (frmAcme form = Open("utdir=C:\\UT\nfiledir=a=b\next=uz2\next=\ncompress=true\ntimeout=600\n"))
			{
				Assert.Equal("C:\\UT", Find<TextBox>(form, "txtUTDirectory").Text);
				Assert.Equal("a=b", Find<TextBox>(form, "txtFilesDirectory").Text);
				Assert.Equal("uz2", Find<TextBox>(form, "txtExtension").Text);
				Assert.True(Find<CheckBox>(form, "chkCompress").Checked);
				Assert.Equal("600", Find<TextBox>(form, "txtTimeout").Text);
			}
		}

		[Theory]
		[InlineData("10")]
		[InlineData("ten")]
		public void StartLoadsATimeoutOutsideTheRuleAs300(string timeout)
		{
			using (frmAcme form = Open("timeout=" + timeout + "\n"))
				Assert.Equal("300", Find<TextBox>(form, "txtTimeout").Text);
		}

		[Fact]
		public void SaveSettingsWritesWhatTheNextStartLoads()
		{
			using (frmAcme form = Open(""))
			{
				Find<TextBox>(form, "txtUTDirectory").Text = "/ut";
				Find<TextBox>(form, "txtFilesDirectory").Text = "/maps";
				Find<TextBox>(form, "txtExtension").Text = ".uz";
				Find<CheckBox>(form, "chkCompress").Checked = true;
				Find<TextBox>(form, "txtTimeout").Text = "90";
				Menu(form, "mnuSave").PerformClick();
			}
			Assert.Equal(new[] { "utdir=/ut", "filedir=/maps", "ext=.uz", "compress=true", "timeout=90" },
				File.ReadAllLines(Path.Combine(exeDir, "medUCC.ini")));
			using (frmAcme form = new frmAcme())
			{
				Assert.Equal("/maps", Find<TextBox>(form, "txtFilesDirectory").Text);
				Assert.True(Find<CheckBox>(form, "chkCompress").Checked);
				Assert.Equal("90", Find<TextBox>(form, "txtTimeout").Text);
			}
		}

		[Fact]
		public void HelpOpensAWindowWithItsIconAndText()
		{
			using (frmAcme form = Open(""))
			{
				Menu(form, "mnuHelp").PerformClick();
				Form help = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Help");
				Assert.NotNull(help.Icon);
				Assert.StartsWith("This program helps", help.Controls[0].Text);
				help.Close();
			}
		}

		[Fact]
		public void AboutOpensADialogThatOkCloses()
		{
			using (frmAcme form = Open(""))
			using (Timer timer = new Timer())
			{
				Form about = null;
				timer.Tick += (sender, e) =>
				{
					about = Application.OpenForms.OfType<frmAbout>().FirstOrDefault();
					if (about != null)
						Find<Button>(about, "btnOK").PerformClick();
				};
				timer.Start();
				Menu(form, "mnuAbout").PerformClick();
				Assert.NotNull(about);
				Assert.Contains("medUCC", Find<Label>(about, "lblName").Text);
				Assert.False(about.Visible);
			}
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			frmAcme form = Open("");
			Menu(form, "mnuExit").PerformClick();
			Assert.True(form.IsDisposed);
		}
	}
}
