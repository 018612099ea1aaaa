// Stand-in for the handheld's power manager, a device this machine lacks: it prints what it is asked to do.
using System;

namespace ambush_common.hardware
{
	public static class Power
	{
		public static void DisableSuspend()
		{
			Console.WriteLine( "suspend disabled" );
		}

		public static void EnableSuspend()
		{
			Console.WriteLine( "suspend enabled" );
		}
	}
}
