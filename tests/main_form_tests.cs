/*
 * Builds one main_form shared by all tests, with console output captured and power management
 * switched off first. The tests then check the opening screen and the icon, whether the power
 * setting reaches the suspend calls, and how closing depends on CentralLogic's flag.
 */
using System;
using System.IO;
using ambush_common.logic;
using client;
using Xunit;

namespace tests
{
	public class main_form_tests
	{
		/// <summary>
		/// Must stay above form: static fields initialize in textual order, so otherwise make_form
		/// would pass null to Console.SetOut.
		/// </summary>
		private static readonly StringWriter output = new StringWriter();
		private static readonly main_form form = make_form();

		private static main_form make_form()
		{
			Console.SetOut( output );
			Settings.Instance.PowerManagementEnabled = false;
			return new main_form();
		}

		[Fact]
		public void start_shows_the_entrance_screen_in_the_window_with_its_icon()
		{
			Assert.Same( form, entrance_form.Instance.Parent );
			Assert.Equal( 16, form.Icon.Width );
		}

		[Fact]
		public void power_management_setting_drives_suspend()
		{
			// Expects exactly the one line Power.DisableSuspend prints, with nothing else written
			// since make_form.
			Assert.Equal( "suspend disabled" + Environment.NewLine, output.ToString() );
			Settings.Instance.PowerManagementEnabled = true;
			Assert.EndsWith( "suspend enabled" + Environment.NewLine, output.ToString() );
		}

		[Fact]
		public void closing_goes_through_only_while_the_application_is_closing()
		{
			bool cancelled = false;
			// Records Cancel as left before this handler ran, then cancels so the form stays open
			// for the second Close.
			form.Closing += ( sender, e ) => { cancelled = e.Cancel; e.Cancel = true; };
			form.Show();
			CentralLogic.Instance.IsApplicationClosing = true;
			form.Close();
			Assert.False( cancelled );
			CentralLogic.Instance.IsApplicationClosing = false;
			form.Close();
			Assert.True( cancelled );
		}
	}
}
