/*
 * Serves as a start screen for ScreenSwitcher: it is its own hosted and top control and has no
 * screenshot. Its show and close raise the Shown and Hidden events with null event data, and
 * nothing happens at either end of a switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ambush_common.forms;

namespace client
{
	/// <summary>
	/// The first screen, switched into the main form when the program starts.
	/// </summary>
	public class entrance_form : UserControl, IDialogForm
	{
		public static readonly entrance_form Instance = new entrance_form();

		public event EventHandler Shown;
		public event EventHandler Hidden;

		public Control Control
		{
			get { return this; }
		}

		public Control TopControl
		{
			get { return this; }
		}

		public Image ScreenShot
		{
			get { return null; }
		}

		public void show()
		{
			if ( Shown != null )
			{
				Shown( this, null );
			}
		}

		public void close()
		{
			if ( Hidden != null )
			{
				Hidden( this, null );
			}
		}

		public void switching_started()
		{
		}

		public void switching_complete()
		{
		}
	}
}
