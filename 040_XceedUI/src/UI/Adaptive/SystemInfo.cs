/*
 * Maps Environment.OSVersion's platform and version numbers to an OSIdentifier, gives that
 * identifier's name as a string, and asks OSFeature whether themes are available.
 */
using System;
using System.Windows.Forms;

namespace Xceed.UI.Adaptive
{
	/// <summary>
	/// Provides information about the operating system.
	/// </summary>
	public class SystemInfo
	{
		public enum OSIdentifier
		{
			Windows95,
			Windows98,
			WindowsMe,
			Windows3_51,
			Windows4_0,
			Windows2000,
			WindowsXP
		}

		public static OSIdentifier GetOS()
		{
			// Stays Windows95 for any platform or version not matched below, for example Win32NT
			// with major version 6.
			OSIdentifier rtnIdentifier = OSIdentifier.Windows95;
			int min = Environment.OSVersion.Version.Minor;
			int maj = Environment.OSVersion.Version.Major;

			switch( Environment.OSVersion.Platform )
			{
				case PlatformID.Win32Windows:
					// On Win32Windows the minor version decides: 4.10 gives Windows98 and 4.90
					// gives WindowsMe.
					switch( min )
					{
						case 00: rtnIdentifier = OSIdentifier.Windows95;
							break;
						case 10: rtnIdentifier = OSIdentifier.Windows98;
							break;
						case 90: rtnIdentifier = OSIdentifier.WindowsMe;
							break;
					}
					break;
				case PlatformID.Win32NT:
					switch( maj )
					{
						case 3: rtnIdentifier = OSIdentifier.Windows3_51;
							break;
						case 4: rtnIdentifier = OSIdentifier.Windows4_0;
							break;
						case 5: 
							// Version 5.0 maps to Windows2000; any other 5.x, such as 5.1 or 5.2,
							// maps to WindowsXP.
							if( min == 0 )
								rtnIdentifier = OSIdentifier.Windows2000;
							else
								rtnIdentifier = OSIdentifier.WindowsXP;
							break;
					}
					break;
			}

			return rtnIdentifier;
		}

		public static string GetOSName()
		{
			OSIdentifier osId = GetOS();
			// Returns the enum member's name, for example "WindowsXP".
			return osId.ToString();
		}


		/// <summary>
		/// Returns true if the OS supports themes, false if not.
		/// </summary>
		public static bool HasThemes()
		{
			return OSFeature.Feature.IsPresent( OSFeature.Themes );
		}
	}
}
