/*
 * Hosts the application's top-level window and sets up shared services before the first screen
 * appears. The constructor passes the form to several singletons, builds a version string for
 * CentralLogic, starts sound, applies the power setting and follows its changes, then has
 * ScreenSwitcher show entrance_form. Closing is refused until CentralLogic reports the application
 * is closing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ambush_common.forms;
using ambush_common.net;
using ambush_common.logic;
using ambush_common.hardware;
using ambush_common.map_model;
using ambush_common.sound;

namespace client
{
	public class main_form : Form, IDialogForm
	{
		#region Designer Generated Code

		private IContainer components;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( main_form ) );
			this.SuspendLayout();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size( 240, 320 );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point( 0, 0 );
			this.Name = "main_form";
			this.Text = "Засада";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

			this.ResumeLayout( false );
		}

		#endregion
		#region IDialogForm Members

		/// <summary>
		/// Hides Form.Shown with new, so handlers subscribed through this type or IDialogForm fire
		/// only when show() is called, not on the form's own first display.
		/// </summary>
		public new virtual event EventHandler Shown;
		public virtual event EventHandler Hidden;

		public virtual Control Control
		{
			get { return this; }
		}

		public virtual Control TopControl
		{
			get { return this; }
		}

		public virtual Image ScreenShot
		{
			get { return null; }
		}
		int IDialogForm.Left
		{
			get { return Left; }
			set { Left = value; }
		}

		#endregion

		public main_form()
		{
			InitializeComponent();

			ScreenSwitcher.instance( this );
			Client.instance( this );
			GPSReceiver.instance( this );
			MarksCenter.instance( this );

			Version version = System.Reflection.Assembly.GetCallingAssembly().GetName().Version;
			string app_version = version.Major + "." + version.Minor;
			if ( version.Build > 0 || version.Revision > 0 )
			{
				app_version += "." + version.Build + "." + version.Revision;
			}
			app_version += "b";
			CentralLogic.instance( app_version );

			SoundsManager.init();

			AnimationCenter.instance( this );

			// Suspend is disabled up front when the setting is off; later toggles go through
			// on_power_management_state_changed.
			if ( !Settings.Instance.PowerManagementEnabled )
			{
				Power.DisableSuspend();
			}
			Settings.Instance.PowerManagementStateChanged += new OnParameterStateChanged( on_power_management_state_changed );

			ScreenSwitcher.Instance.switch_screen( entrance_form.Instance );
		}

		public virtual void show()
		{
			if ( Shown != null )
			{
				Shown( this, null );
			}
		}

		public virtual void close()
		{
			if ( Hidden != null )
			{
				Hidden( this, null );
			}
		}

		public virtual void switching_started()
		{
		}

		public virtual void switching_complete()
		{
		}

		protected override void OnClosing( CancelEventArgs e )
		{
			// Closing goes through only once IsApplicationClosing is true; otherwise the close is
			// cancelled.
			e.Cancel = !CentralLogic.Instance.IsApplicationClosing;
			base.OnClosing( e );
		}

		/// <summary>
		/// Both paint overrides are empty, so the form draws neither background nor content itself.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
		}

		private void on_power_management_state_changed( bool enabled )
		{
			if ( enabled )
			{
				Power.EnableSuspend();
			}
			else
			{
				Power.DisableSuspend();
			}
		}
	}
}
