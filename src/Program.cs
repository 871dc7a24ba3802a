/*
 * Starts the program on an STA thread and runs frmAcme as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace medUCC
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new frmAcme());
		}
	}
}
