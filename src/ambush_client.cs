/*
 * Starts the program by running the main form's message loop.
 */
using System;
using System.Windows.Forms;

namespace client
{
	internal static class ambush_client
	{
		[MTAThread]
		static void Main()
		{
			Application.Run( new main_form() );
		}
	}
}
