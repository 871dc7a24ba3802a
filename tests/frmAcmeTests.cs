/*
 * Tests frmAcme from end to end, acting only through controls and menu items it looks up by name.
 * Each test first writes medUCC.ini, which is shared, and then builds the form. Runs use a new
 * temp folder that holds a UT tree with the UCC.exe stub and a folder of sample files. Because a
 * run does not end inside the click, the tests pump messages until the bar shows an ending text
 * and Run is enabled again.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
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

		/// <summary>
		/// The ini is written before the form is built, because the tests below find its settings
		/// loaded right after construction.
		/// </summary>
		static frmAcme Open(string ini)
		{
			File.WriteAllText(Path.Combine(exeDir, "medUCC.ini"), ini);
			frmAcme form = new frmAcme();
			form.Show();
			return form;
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// Searches nested controls too. Single fails the test when the name matches no control
			// or more than one.
			return (T)form.Controls.Find(name, true).Single();
		}

		static ToolStripItem Menu(Form form, string name)
		{
			// Menu items are not controls, so they are reached through menuStrip1 and the mnuMed
			// drop-down instead of Controls.Find.
			return ((ToolStripMenuItem)Find<MenuStrip>(form, "menuStrip1").Items["mnuMed"]).DropDownItems[name];
		}

		static void WaitFor(Func<bool> done)
		{
			// Polls every 20 ms for up to 60 seconds, then asserts, so a run that hangs fails the
			// test rather than blocking it.
			DateTime end = DateTime.Now.AddSeconds(60);
			while (!done() && DateTime.Now < end)
			{
				// DoEvents lets the form handle its pending messages and repaints on this thread
				// while the test waits.
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Assert.True(done());
		}

		// a UT folder with the UCC stand-in in System, and a folder of files beside it
		static string NewFolders(params string[] files)
		{
			// A random folder per test keeps one test's files out of another's.
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(dir, "ut", "System"));
			Directory.CreateDirectory(Path.Combine(dir, "files"));
			// The stub goes to System under the ut folder that OpenRun's utdir names.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UCC.exe"),
				Path.Combine(dir, "ut", "System", "UCC.exe"));
			foreach (string f in files)
				File.WriteAllText(Path.Combine(dir, "files", f), f);
			return Path.Combine(dir, "files");
		}

		static frmAcme OpenRun(string files, string ext, bool compress)
		{
			return Open("utdir=" + Path.Combine(files, "..", "ut") + "\nfiledir=" + files + "\next=" + ext + "\ncompress=" + (compress ? "true" : "false") + "\n");
		}

		static string Bar(frmAcme form)
		{
			// The bar is the first control inside pnlBar, and its Text is the status line.
			return Find<Panel>(form, "pnlBar").Controls[0].Text;
		}

		// clicks Run and waits until the run has ended and Run is enabled again
		static void Run(frmAcme form)
		{
			Button run = Find<Button>(form, "btnRun");
			run.PerformClick();
			// Both conditions are needed, because the text and the Enabled state of the button do
			// not change together.
			WaitFor(() => run.Enabled && new[] { "done", "stopped", "error", "no files found to process" }.Contains(Bar(form)));
		}

		static string Gunzip(string path)
		{
			using (StreamReader r = new StreamReader(new GZipStream(File.OpenRead(path), CompressionMode.Decompress)))
				return r.ReadToEnd();
		}

		static string[] Names(string files)
		{
			// Sorting makes the comparisons independent of the order in which the directory lists
			// its files.
			return Directory.GetFiles(files).Select(Path.GetFileName).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void StartLoadsTheSavedSettings()
		{
			// filedir shows that only the first '=' splits a line, since the value "a=b" survives.
			// The later empty ext line does not replace uz2.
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
			// Both a number below the rule and text that is not a number load as 300.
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
			// Settings are saved one key per line, in this order.
			Assert.Equal(new[] { "utdir=/ut", "filedir=/maps", "ext=.uz", "compress=true", "timeout=90" },
				File.ReadAllLines(Path.Combine(exeDir, "medUCC.ini")));
			// This second form is never shown, so the settings are loaded during construction.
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
				// The help window is found by its title, and there must be exactly one.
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
				// The About dialog holds the menu click until it closes, so a timer tick clicks OK
				// from inside the dialog's loop.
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
			// Exit disposes the form, which is why there is no using block here.
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void RunCompressesEveryFileWithoutTheExtension()
		{
			// c.unr.uz already has the extension and is skipped. "b c.utx" checks that a name with
			// a space reaches UCC.
			string files = NewFolders("a.unr", "b c.utx", "c.unr.uz");
			using (frmAcme form = OpenRun(files, "uz", true))
			{
				// the bar and the buttons change on the window's own thread only
				int windowThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
				bool elsewhere = false;
				EventHandler changed = (sender, e) => elsewhere |= System.Threading.Thread.CurrentThread.ManagedThreadId != windowThread;
				Find<Panel>(form, "pnlBar").Controls[0].TextChanged += changed;
				Find<Button>(form, "btnRun").EnabledChanged += changed;
				Run(form);
				Assert.Equal("done", Bar(form));
				// mnuSave's owner menu is enabled again once the run is over.
				Assert.True(Menu(form, "mnuSave").OwnerItem.Enabled);
				Assert.False(elsewhere);
			}
			Assert.Equal(new[] { "a.unr", "a.unr.uz", "b c.utx", "b c.utx.uz", "c.unr.uz" }, Names(files));
			Assert.Equal("a.unr", Gunzip(Path.Combine(files, "a.unr.uz")));
			// The skipped file is still plain text.
			Assert.Equal("c.unr.uz", File.ReadAllText(Path.Combine(files, "c.unr.uz")));
		}

		[Fact]
		public void RunDecompressesEveryFileWithTheExtension()
		{
			string files = NewFolders("a.unr");
			// The test writes a gzip .uz file whose two bytes must come back as b.utx below.
			using (Stream output = new GZipStream(File.Create(Path.Combine(files, "b.utx.uz")), CompressionMode.Compress))
				output.Write(new byte[] { 66, 84 }, 0, 2);
			// A leading dot in the extension matches the same files as "uz".
			using (frmAcme form = OpenRun(files, ".uz", false))
			{
				Run(form);
				Assert.Equal("done", Bar(form));
			}
			// Decompressing keeps the .uz file, and a.unr is left alone.
			Assert.Equal(new[] { "a.unr", "b.utx", "b.utx.uz" }, Names(files));
			Assert.Equal("BT", File.ReadAllText(Path.Combine(files, "b.utx")));
		}

		[Fact]
		public void RunWithNoMatchingFilesSaysSo()
		{
			string files = NewFolders("a.unr");
			using (frmAcme form = OpenRun(files, "uz", false))
			{
				Run(form);
				Assert.Equal("no files found to process", Bar(form));
			}
			Assert.Equal(new[] { "a.unr" }, Names(files));
		}

		[Fact]
		public void StopEndsTheRunAfterTheFileInHand()
		{
			string files = NewFolders();
			// Four 4 MiB files of seeded random bytes take long enough to compress that Stop
			// arrives in the middle of the run.
			byte[] data = new byte[4 << 20];
			new Random(1).NextBytes(data);
			foreach (string f in new[] { "a.unr", "b.unr", "c.unr", "d.unr" })
				File.WriteAllBytes(Path.Combine(files, f), data);
			using (frmAcme form = OpenRun(files, "uz", true))
			{
				Find<Button>(form, "btnRun").PerformClick();
				WaitFor(() => Bar(form).StartsWith("compressing"));
				Assert.False(Find<Button>(form, "btnRun").Enabled);
				Assert.False(Menu(form, "mnuSave").OwnerItem.Enabled);
				// The bar names the file with its full path, which Directory.GetFiles also returns
				// for the comparison below.
				string inHand = Bar(form).Substring("compressing ".Length);
				Find<Button>(form, "btnStop").PerformClick();
				// Run here waits for the stop to finish and for Run to be enabled again.
				Run(form);
				Assert.Equal("stopped", Bar(form));
				// Only the file in hand when Stop was clicked produces a .uz file.
				Assert.Equal(new[] { inHand + ".uz" }, Directory.GetFiles(files, "*.uz"));
			}
		}
	}
}
