/*
 * Event data for a login cancel, with a settable Cancel flag.
 */
using System;

namespace LORLANIX.LogIn
{
	internal class LoginCancelEventArgs : EventArgs
	{
		public LoginCancelEventArgs()
		{
		}
		public bool Cancel { get; set; }
	}
}
