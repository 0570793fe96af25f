/*
 * Starts the desktop app by running the StringToByte form on a single-threaded message loop.
 */
using System;
using System.Windows.Forms;

namespace StringToByte
{
	static class Program
	{
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.Run(new StringToByte());
		}
	}
}
