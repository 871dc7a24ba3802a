/*
 * A window that runs UCC.exe from the UT install on each top-level file of a chosen folder, to
 * compress or decompress it. The constructor fills the fields from medUCC.ini beside the
 * executable, and the save menu writes the same five keys back. A Run click checks the fields on
 * the window thread and then starts Run on a new thread. Run builds the file list and starts UCC
 * once per file, reusing one Process object, and sends every control update through
 * OnWindowThread. The STOP flag links the two threads: the Stop click sets it, and Run checks it
 * before each file.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using medUCC.Properties;

namespace medUCC
{
	public class frmAcme : System.Windows.Forms.Form
	{
		#region Variable Declaration

		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, then placed inside
		/// pnlBar.
		/// </summary>
		private progressBarEx proBar;
		
		/// <summary>
		/// Directory of the executable.
		/// Location of the .ini file written by the application.
		/// </summary>
		public string ExeDir;
		/// <summary>
		/// Set by btnStopClick on the window thread and read by Run on the worker thread. Run
		/// resets it to false before its loop, so a click from an earlier run does not cancel a new
		/// one.
		/// </summary>
		public bool STOP = false;
		
		// init controls
		private System.Windows.Forms.Panel pnlBar;
		private System.Windows.Forms.Panel pnlButton;
		private System.Windows.Forms.Panel pnlClient;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Label lblCompressHelp;
		private System.Windows.Forms.CheckBox chkCompress;
		private System.Windows.Forms.TextBox txtFilesDirectory;
		private System.Windows.Forms.Label lblFilesDirectory;
		private System.Windows.Forms.TextBox txtUTDirectory;
		private System.Windows.Forms.Label lblUTDirectory;
		private System.Windows.Forms.TextBox txtExtension;
		private System.Windows.Forms.Label lblExtension;
		private System.Windows.Forms.Label lblExtensionHelp;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuMed;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private ToolStripMenuItem mnuAbout;
		private ToolStripSeparator mnuSeparator;
		private ToolStripMenuItem mnuExit;
		private Label lblTimeoutHelp;
		private TextBox txtTimeout;
		private Label lblTimeout;
		
		//define the form-level components collection
		private IContainer components = null;
		#endregion

		#region Constructor
		public frmAcme()
		{
			
			//Required to support the Designer
			InitializeComponent();

			//
			//set up our special progress bar
			//
			proBar = new progressBarEx();
			pnlBar.Controls.Add(proBar);
			
			//
			// get the executable directory in a way that works in VB.NET and VC++ as well as C#
			//
			ExeDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			// The trailing backslash lets later code append a bare file name, as in ExeDir +
			// "medUCC.ini".
			if (!ExeDir.EndsWith("\\"))
				ExeDir += "\\";

			//load saved settings
			try
			{
				StringCollection info = new StringCollection();
				// If the file cannot be opened, the catch at the end of the constructor shows the
				// exception message, and every field keeps its designer default.
				StreamReader r = new StreamReader(ExeDir + "medUCC.ini");
				string thisLine = r.ReadLine();
				while(thisLine != null)
				{
					info.Add(thisLine);
					thisLine = r.ReadLine();
				}
				r.Close();

				foreach (String s in info)
				{
					if (!string.IsNullOrEmpty(s))
					{
						// look for the "=" delimiter.  It must be there and there must be 
						// something following it.
						int iPos = s.IndexOf("=");
						// The split is at the first "=", so a value may itself contain "=". For
						// example, "utdir=C:\UT" gives key "utdir" and value "C:\UT". A line like
						// "ext=", which is what saving an empty field writes, is skipped and the
						// default stays.
						if (iPos != -1 && !s.EndsWith("="))
						{
							string key = s.Substring(0, iPos);
							string valueToLoad = s.Substring(iPos + 1);
							// Keys match case-sensitively and unknown keys are ignored. A key that
							// appears twice takes its last value.
							if (key == "utdir")
								txtUTDirectory.Text = valueToLoad;
							else if (key == "filedir")
								txtFilesDirectory.Text = valueToLoad;
							else if (key == "ext")
								txtExtension.Text = valueToLoad;
							else if (key == "compress")
								chkCompress.Checked = valueToLoad == "true";
							else if (key == "timeout")
							{
								// The loaded timeout must be a whole number of seconds from 30 to
								// 3600. Otherwise it becomes 300: "10" gives 300, "abc" gives 300,
								// and "600" stays 600.
								int timeout = 300;
								try
								{
									timeout = Convert.ToInt32(valueToLoad);
									if (timeout < 30 || timeout > 3600)
										timeout = 300;
								}
								catch
								{
									timeout = 300;
								}
								txtTimeout.Text = timeout.ToString();
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Error trying to load saved settings");
			}
		}
		#endregion

		/// <summary>
		/// start the whole bulk compress/decompress process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRunClick(object sender, System.EventArgs e)
		{
			// These checks run on the window thread before any worker starts, so Run can assume
			// both directories existed at the moment of the click.
			if (!Directory.Exists(txtUTDirectory.Text))
			{
				MessageBox.Show("The path in the UT Directory field does not exist.", "medUCC");
				return;
			}
			if (!Directory.Exists(txtFilesDirectory.Text))
			{
				MessageBox.Show("The path in the Files Directory field does not exist.", "medUCC");
				return;
			}
			if (string.IsNullOrEmpty(txtExtension.Text))
			{
				MessageBox.Show("The Compressed File Extension field is required.", "medUCC");
				return;
			}

			string ucc = txtUTDirectory.Text;
			// Example: "C:\UT" becomes "C:\UT\System\UCC.exe", and "C:\UT\" gives the same result.
			// Run rebuilds this path the same way, so the two must stay in step.
			if (!ucc.EndsWith(@"\"))
				ucc += @"\";
			ucc += @"System\UCC.exe";
			if (!File.Exists(ucc))
			{
				MessageBox.Show("Could not find " + ucc, "medUCC");
				return;
			}

			// The worker keeps the window responsive during the run. A new Thread is a foreground
			// thread by default, so the process keeps running until Run returns.
			ThreadStart delMethod = new ThreadStart(this.Run);
			Thread newThread = new Thread(delMethod);
			newThread.Start();
		}

		/// <summary>
		/// should be called from a new thread
		/// </summary>
		public void Run()
		{
			// Run disables Run and the menu for the whole run. The finally block, or the
			// empty-list branch, turns them back on.
			OnWindowThread(() => SetButtonsForRun(true));

			// put the program (ucc) in a well known place
			string ucc = txtUTDirectory.Text;
			if (!ucc.EndsWith(@"\"))
				ucc += @"\";
			ucc += @"System\UCC.exe";

			// should we decompress or compress?
			string ext = txtExtension.Text;
			// "uz" becomes ".uz", so the same ext works both in the EndsWith test and in the "*" +
			// ext search pattern.
			if (!ext.StartsWith("."))
				ext = '.' + ext;
			
			string verb;

			// find all the files to process.
			OnWindowThread(() => proBar.Text = "inspecting files...");
			StringCollection files = new StringCollection();
			if (chkCompress.Checked)
			{
				// Compress mode takes every top-level file whose name does not end with ext.
				// EndsWith(string) is case-sensitive, so "A.UZ" with ext ".uz" is included.
				files.AddRange(Directory.GetFiles(txtFilesDirectory.Text, "*.*",
						System.IO.SearchOption.TopDirectoryOnly).Where(name => !name.EndsWith(ext)).ToArray()
						);
				verb = "compress";
			}
			else
			{
				// Decompress mode lets Directory.GetFiles match the pattern, for example "*.uz2"
				// in the top folder only.
				files.AddRange(Directory.GetFiles(txtFilesDirectory.Text, "*" + ext, System.IO.SearchOption.TopDirectoryOnly));
				verb = "decompress";
			}


			// With no matching files, the buttons go straight back to their idle state and UCC is
			// never started.
			if (files.Count == 0)
			{
				OnWindowThread(() => proBar.Text = "no files found to process");
				OnWindowThread(() => SetButtonsForRun(false));
			}
			else
			{
				STOP = false;
				OnWindowThread(() => proBar.Start(files.Count));

				// create a process that we'll re-use for each file
				Process p = new Process();
				try
				{
					p.StartInfo.FileName = ucc;
					p.StartInfo.ErrorDialog = false;
					p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					// A timeout that is not a number ends the run here, in the catch below.
					int timeout = Convert.ToInt32(txtTimeout.Text) * 1000;

					foreach (string f in files)
					{
						if (STOP)
							break;
						// Invoke in OnWindowThread waits for the window thread, so the step
						// appears before UCC starts on that file.
						OnWindowThread(() => proBar.DoStep(verb + "ing " + f));
						// Quoted, so a path with spaces reaches UCC as one argument.
						p.StartInfo.Arguments = verb + " \"" + f + "\"";
						p.Start();
						// Waits at most the File Timeout field's seconds. If UCC is still running
						// then, the loop goes on to the next file without ending it.
						p.WaitForExit(timeout);
					}

					// The final label tells whether the loop ended through the STOP flag or
					// reached the end of the list.
					if (STOP)
						OnWindowThread(() => proBar.Stop("stopped"));
					else
						OnWindowThread(() => proBar.Stop("done"));
				}
				catch (Exception e)
				{
					// This catch is reached on a timeout that is not a number, on an overflowing
					// timeout, or when UCC cannot be started. Either way the remaining files are
					// skipped.
					OnWindowThread(() => proBar.Stop("error"));
					OnWindowThread(() => MessageBox.Show("Error: " + e.Message));
				}
				finally
				{
					// This runs after a finished, stopped or failed run alike, so the buttons
					// always return to idle once Run gets past the empty-list check.
					OnWindowThread(() => SetButtonsForRun(false));
					p.Dispose();
					p = null;
				}
			}
		}

		/// <summary>
		/// stop the bulk compress/decompress process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStopClick(object sender, System.EventArgs e)
		{
			// Only the flag is set. A UCC run already in progress goes on until it exits or its
			// timeout passes, and the loop stops before the next file.
			STOP = true;
		}

		/// <summary>
		/// helper to update the state of the buttons in one place
		/// </summary>
		/// <param name="run"></param>
		private void SetButtonsForRun(bool run)
		{
			// Disabling mnuMed during a run blocks saving, help, about and exit from the menu
			// until Run finishes.
			if (run)
			{
				btnStop.Enabled = true;
				btnStop.Select();
				btnRun.Enabled = false;
				mnuMed.Enabled = false;
			}
			else
			{
				btnRun.Enabled = true;
				mnuMed.Enabled = true;
				btnRun.Select();
				btnStop.Enabled = false;
			}
		}

		/// <summary>
		/// run a call on the window's own thread, where its controls live; Run's worker thread
		/// reaches them only through here. Once the window is closed there is no such thread to
		/// wait for, and the call runs in place.
		/// </summary>
		/// <param name="call"></param>
		private void OnWindowThread(MethodInvoker call)
		{
			// Invoke blocks the worker until the call has run on the window thread. With no window
			// handle, InvokeRequired cannot be relied on, so the call runs in place.
			if (IsHandleCreated && InvokeRequired)
				Invoke(call);
			else
				call();
		}

		/// <summary>
		/// save the current settings
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuSaveClick(object sender, System.EventArgs e)
		{
			try
			{
				string compress;
				if (chkCompress.Checked)
					compress = "true";
				else
					compress = "false";

				// Overwrites the whole file with all five keys. Values are written unchecked: a
				// bad timeout is only corrected when the constructor loads it.
				StreamWriter w = new StreamWriter(ExeDir + "medUCC.ini");
				w.WriteLine("utdir=" + txtUTDirectory.Text);
				w.WriteLine("filedir=" + txtFilesDirectory.Text);
				w.WriteLine("ext=" + txtExtension.Text);
				w.WriteLine("compress=" + compress);
				w.WriteLine("timeout=" + txtTimeout.Text);
				w.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error when trying to save settings");
			}
		}

		/// <summary>
		/// close the application
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuExitClick(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// show help in a new window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuHelpClick(object sender, System.EventArgs e)
		{
			// A new window each click, shown without blocking, so several help windows can be open
			// at once.
			Form help = new System.Windows.Forms.Form();
			help.Text = "Help";
			help.Width = 600;
			help.Height = 500;
			help.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			help.Icon = medUCC.Properties.Resources.help;
			System.Windows.Forms.Label lblHelp = new System.Windows.Forms.Label();
			lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			lblHelp.Text = "This program helps to batch compress/decompress ut files." + System.Environment.NewLine + System.Environment.NewLine +
					"UT Directory:" + System.Environment.NewLine +
					"    The location of your UT install." + System.Environment.NewLine +
					"    This is how this program will find the System/UCC.exe to run." + System.Environment.NewLine +
					"    You do not have to include \"" + "System" + "\" as part of this path." + System.Environment.NewLine + System.Environment.NewLine +
					"Files Directory:" + System.Environment.NewLine +
					"    The location of the files you want to compress/decompress." + System.Environment.NewLine + System.Environment.NewLine +
					"Compressed File Extension:" + System.Environment.NewLine +
					"    Tell this program what is the extension of a compressed file. Examples:" + System.Environment.NewLine +
					"    .uz" + System.Environment.NewLine +
					"    .uz2" + System.Environment.NewLine + System.Environment.NewLine +
					"Compress:" + System.Environment.NewLine +
					"    Checked will compress, unchecked will decompress." + System.Environment.NewLine + System.Environment.NewLine +
					"Run:" + System.Environment.NewLine +
					"    Click to start. Progress will be shown in the progress bar at the bottom of the window." + System.Environment.NewLine + System.Environment.NewLine +
					"Stop:" + System.Environment.NewLine +
					"    If you are running, you can click this to stop the process." + System.Environment.NewLine + System.Environment.NewLine +
					"menu - save settings:" + System.Environment.NewLine +
					"    This will save the values you have entered into the fields for the next time you open this program." + System.Environment.NewLine + System.Environment.NewLine + System.Environment.NewLine +
					"If you run it with \"Compress\" checked, then any file within the root of the \"" + "Files Directory" + "\" that does not already have " +
					"an extension that matches the \"" + "Compressed File Extension" + "\", will be compressed." + System.Environment.NewLine + System.Environment.NewLine +
					"If you run it with \"Compress\" UNchecked, then any file within the root of the \"" + "Files Directory" + "\" that has " +
					"an extension that matches the \"" + "Compressed File Extension" + "\" will be decompressed.";
			help.Controls.Add(lblHelp);

			// pad with a left hand border
			Panel padLeft = new Panel();
			padLeft.Dock = DockStyle.Left;
			padLeft.Width = 5;
			help.Controls.Add(padLeft);

			// pad with a top border
			Panel padTop = new Panel();
			padTop.Dock = DockStyle.Top;
			padTop.Height = 5;
			help.Controls.Add(padTop);

			help.Show();
		}

		/// <summary>
		/// show about dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuAboutClick(object sender, System.EventArgs e)
		{
			frmAbout About = new frmAbout();
			// ShowDialog blocks this window until the about dialog closes.
			About.ShowDialog();
		}

		/// <summary>
		/// clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// required method for designer support - do not modify
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAcme));
			this.pnlBar = new System.Windows.Forms.Panel();
			this.pnlButton = new System.Windows.Forms.Panel();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnRun = new System.Windows.Forms.Button();
			this.pnlClient = new System.Windows.Forms.Panel();
			this.lblExtensionHelp = new System.Windows.Forms.Label();
			this.txtExtension = new System.Windows.Forms.TextBox();
			this.lblExtension = new System.Windows.Forms.Label();
			this.lblCompressHelp = new System.Windows.Forms.Label();
			this.chkCompress = new System.Windows.Forms.CheckBox();
			this.txtFilesDirectory = new System.Windows.Forms.TextBox();
			this.lblFilesDirectory = new System.Windows.Forms.Label();
			this.txtUTDirectory = new System.Windows.Forms.TextBox();
			this.lblUTDirectory = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuMed = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.txtTimeout = new System.Windows.Forms.TextBox();
			this.lblTimeoutHelp = new System.Windows.Forms.Label();
			this.pnlButton.SuspendLayout();
			this.pnlClient.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBar
			// 
			this.pnlBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pnlBar.Location = new System.Drawing.Point(0, 227);
			this.pnlBar.Name = "pnlBar";
			this.pnlBar.Size = new System.Drawing.Size(570, 20);
			this.pnlBar.TabIndex = 2;
			// 
			// pnlButton
			// 
			this.pnlButton.Controls.Add(this.btnStop);
			this.pnlButton.Controls.Add(this.btnRun);
			this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButton.Location = new System.Drawing.Point(0, 196);
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Size = new System.Drawing.Size(570, 31);
			this.pnlButton.TabIndex = 1;
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(461, 5);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(100, 21);
			this.btnStop.TabIndex = 1;
			this.btnStop.Text = "St&op";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStopClick);
			// 
			// btnRun
			// 
			this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRun.Location = new System.Drawing.Point(356, 5);
			this.btnRun.Name = "btnRun";
			this.btnRun.Size = new System.Drawing.Size(100, 21);
			this.btnRun.TabIndex = 0;
			this.btnRun.Text = "R&un";
			this.btnRun.UseVisualStyleBackColor = true;
			this.btnRun.Click += new System.EventHandler(this.btnRunClick);
			// 
			// pnlClient
			// 
			this.pnlClient.Controls.Add(this.lblTimeoutHelp);
			this.pnlClient.Controls.Add(this.txtTimeout);
			this.pnlClient.Controls.Add(this.lblTimeout);
			this.pnlClient.Controls.Add(this.lblExtensionHelp);
			this.pnlClient.Controls.Add(this.txtExtension);
			this.pnlClient.Controls.Add(this.lblExtension);
			this.pnlClient.Controls.Add(this.lblCompressHelp);
			this.pnlClient.Controls.Add(this.chkCompress);
			this.pnlClient.Controls.Add(this.txtFilesDirectory);
			this.pnlClient.Controls.Add(this.lblFilesDirectory);
			this.pnlClient.Controls.Add(this.txtUTDirectory);
			this.pnlClient.Controls.Add(this.lblUTDirectory);
			this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlClient.Location = new System.Drawing.Point(0, 24);
			this.pnlClient.Name = "pnlClient";
			this.pnlClient.Size = new System.Drawing.Size(570, 172);
			this.pnlClient.TabIndex = 0;
			// 
			// lblExtensionHelp
			// 
			this.lblExtensionHelp.Location = new System.Drawing.Point(240, 60);
			this.lblExtensionHelp.Name = "lblExtensionHelp";
			this.lblExtensionHelp.Size = new System.Drawing.Size(320, 20);
			this.lblExtensionHelp.TabIndex = 6;
			this.lblExtensionHelp.Text = "(what is the extension of a file that is compressed)";
			this.lblExtensionHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtExtension
			// 
			this.txtExtension.Location = new System.Drawing.Point(155, 60);
			this.txtExtension.Name = "txtExtension";
			this.txtExtension.Size = new System.Drawing.Size(75, 20);
			this.txtExtension.TabIndex = 5;
			// 
			// lblExtension
			// 
			this.lblExtension.Location = new System.Drawing.Point(15, 60);
			this.lblExtension.Name = "lblExtension";
			this.lblExtension.Size = new System.Drawing.Size(150, 20);
			this.lblExtension.TabIndex = 4;
			this.lblExtension.Text = "Compressed File Extension:";
			this.lblExtension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCompressHelp
			// 
			this.lblCompressHelp.Location = new System.Drawing.Point(180, 85);
			this.lblCompressHelp.Name = "lblCompressHelp";
			this.lblCompressHelp.Size = new System.Drawing.Size(360, 20);
			this.lblCompressHelp.TabIndex = 8;
			this.lblCompressHelp.Text = "(checked will compress, unchecked will decompress)";
			this.lblCompressHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkCompress
			// 
			this.chkCompress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCompress.Location = new System.Drawing.Point(15, 85);
			this.chkCompress.Name = "chkCompress";
			this.chkCompress.Size = new System.Drawing.Size(155, 24);
			this.chkCompress.TabIndex = 7;
			this.chkCompress.Text = "&Compress";
			this.chkCompress.UseVisualStyleBackColor = true;
			// 
			// txtFilesDirectory
			// 
			this.txtFilesDirectory.Location = new System.Drawing.Point(155, 35);
			this.txtFilesDirectory.Name = "txtFilesDirectory";
			this.txtFilesDirectory.Size = new System.Drawing.Size(405, 20);
			this.txtFilesDirectory.TabIndex = 3;
			// 
			// lblFilesDirectory
			// 
			this.lblFilesDirectory.Location = new System.Drawing.Point(15, 35);
			this.lblFilesDirectory.Name = "lblFilesDirectory";
			this.lblFilesDirectory.Size = new System.Drawing.Size(100, 20);
			this.lblFilesDirectory.TabIndex = 2;
			this.lblFilesDirectory.Text = "&Files Directory:";
			this.lblFilesDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUTDirectory
			// 
			this.txtUTDirectory.Location = new System.Drawing.Point(155, 10);
			this.txtUTDirectory.Name = "txtUTDirectory";
			this.txtUTDirectory.Size = new System.Drawing.Size(405, 20);
			this.txtUTDirectory.TabIndex = 1;
			// 
			// lblUTDirectory
			// 
			this.lblUTDirectory.Location = new System.Drawing.Point(15, 10);
			this.lblUTDirectory.Name = "lblUTDirectory";
			this.lblUTDirectory.Size = new System.Drawing.Size(100, 20);
			this.lblUTDirectory.TabIndex = 0;
			this.lblUTDirectory.Text = "UT &Directory:";
			this.lblUTDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMed});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(570, 24);
			this.menuStrip1.TabIndex = 3;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mnuMed
			// 
			this.mnuMed.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSave,
            this.mnuHelp,
            this.mnuAbout,
            this.mnuSeparator,
            this.mnuExit});
			this.mnuMed.Name = "mnuMed";
			this.mnuMed.Size = new System.Drawing.Size(39, 20);
			this.mnuMed.Text = "&med";
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(139, 22);
			this.mnuSave.Text = "&save settings";
			this.mnuSave.Click += new System.EventHandler(this.mnuSaveClick);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(139, 22);
			this.mnuHelp.Text = "&help...";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelpClick);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(139, 22);
			this.mnuAbout.Text = "&about...";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAboutClick);
			// 
			// mnuSeparator
			// 
			this.mnuSeparator.Name = "mnuSeparator";
			this.mnuSeparator.Size = new System.Drawing.Size(136, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(139, 22);
			this.mnuExit.Text = "e&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExitClick);
			// 
			// lblTimeout
			// 
			this.lblTimeout.Location = new System.Drawing.Point(15, 110);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(150, 20);
			this.lblTimeout.TabIndex = 9;
			this.lblTimeout.Text = "File Timeout (in seconds):";
			this.lblTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTimeout
			// 
			this.txtTimeout.Location = new System.Drawing.Point(155, 110);
			this.txtTimeout.Name = "txtTimeout";
			this.txtTimeout.Size = new System.Drawing.Size(75, 20);
			this.txtTimeout.TabIndex = 10;
			this.txtTimeout.Text = "300";
			// 
			// lblTimeoutHelp
			// 
			this.lblTimeoutHelp.Location = new System.Drawing.Point(240, 110);
			this.lblTimeoutHelp.Name = "lblTimeoutHelp";
			this.lblTimeoutHelp.Size = new System.Drawing.Size(270, 20);
			this.lblTimeoutHelp.TabIndex = 11;
			this.lblTimeoutHelp.Text = "(how long to wait for a file to finish before giving up)";
			this.lblTimeoutHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmAcme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(570, 247);
			this.Controls.Add(this.pnlClient);
			this.Controls.Add(this.pnlButton);
			this.Controls.Add(this.pnlBar);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAcme";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "medUCC";
			this.pnlButton.ResumeLayout(false);
			this.pnlClient.ResumeLayout(false);
			this.pnlClient.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
