/*
 * Holds the program's shared services as process-wide single instances. ScreenSwitcher and the
 * empty service classes derive from OwnedSingleton, whose instance method must be called with the
 * owning form before Instance is read, since Instance is null until then. ScreenSwitcher uses that
 * form as the container it swaps screens in and out of. CentralLogic and SoundsManager are created
 * by their own static methods. Settings is built on first use from the application configuration
 * and raises an event whenever its power management flag is set.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace ambush_common
{
	/// <summary>
	/// Keeps the one instance of a service and the form that owns it.
	/// </summary>
	public class OwnedSingleton<T> where T : OwnedSingleton<T>, new()
	{
		protected Form owner;

		public static T Instance { get; private set; }

		/// <summary>
		/// Each call replaces Instance with a fresh object, so state held by the previous one, such
		/// as ScreenSwitcher's current screen, is lost.
		/// </summary>
		public static void instance( Form owner )
		{
			Instance = new T();
			Instance.owner = owner;
		}
	}
}

namespace ambush_common.forms
{
	public interface IDialogForm
	{
		event EventHandler Shown;
		event EventHandler Hidden;
		Control Control { get; }
		Control TopControl { get; }
		Image ScreenShot { get; }
		int Left { get; set; }
		void show();
		void close();
		void switching_started();
		void switching_complete();
	}

	public class ScreenSwitcher : OwnedSingleton<ScreenSwitcher>
	{
		private IDialogForm current;

		/// <summary>
		/// The incoming screen hears switching_started before the outgoing one is closed and
		/// removed, and switching_complete only after it is shown. Switching to the screen that is
		/// already current closes it, removes it, then adds and shows it again.
		/// </summary>
		public void switch_screen( IDialogForm screen )
		{
			screen.switching_started();
			if ( current != null )
			{
				current.close();
				owner.Controls.Remove( current.Control );
			}
			current = screen;
			screen.Control.Dock = DockStyle.Fill;
			owner.Controls.Add( screen.Control );
			screen.show();
			screen.switching_complete();
		}
	}

	public class AnimationCenter : OwnedSingleton<AnimationCenter>
	{
	}
}

namespace ambush_common.net
{
	public class Client : OwnedSingleton<Client>
	{
	}
}

namespace ambush_common.hardware
{
	public class GPSReceiver : OwnedSingleton<GPSReceiver>
	{
	}
}

namespace ambush_common.map_model
{
	public class MarksCenter : OwnedSingleton<MarksCenter>
	{
	}
}

namespace ambush_common.logic
{
	public delegate void OnParameterStateChanged( bool enabled );

	public class CentralLogic
	{
		public static CentralLogic Instance { get; private set; }

		public string AppVersion { get; private set; }

		public bool IsApplicationClosing { get; set; }

		public static void instance( string app_version )
		{
			Instance = new CentralLogic();
			Instance.AppVersion = app_version;
		}
	}

	public class Settings
	{
		public static readonly Settings Instance = new Settings();

		public event OnParameterStateChanged PowerManagementStateChanged;

		private bool power_management_enabled;

		private Settings()
		{
			string value = ConfigurationManager.AppSettings[ "PowerManagementEnabled" ];
			// A missing key counts as enabled; any other value must parse as true or false,
			// case-insensitively, or bool.Parse throws and the first access to Settings fails.
			power_management_enabled = value == null || bool.Parse( value );
		}

		public bool PowerManagementEnabled
		{
			get { return power_management_enabled; }
			// The event fires on every set, even when the value does not change.
			set
			{
				power_management_enabled = value;
				if ( PowerManagementStateChanged != null )
				{
					PowerManagementStateChanged( value );
				}
			}
		}
	}
}

namespace ambush_common.sound
{
	public class SoundsManager
	{
		public static SoundsManager Instance { get; private set; }

		public static void init()
		{
			Instance = new SoundsManager();
		}
	}
}
