using System;
using Xceed.UI;
using Xceed.UI.WindowsXP;
using Xceed.UI.Adaptive;
using Xceed.UI.Classic;
using Xceed.Utils.Collections;

namespace Xceed.Grid
{
	/// <summary>
	/// Implements static properties to access various predefined themes.
	/// </summary>
	internal abstract class ThemeCache
	{
		#region Public Properties

		/// <summary>
		/// Returns an instance of the Microsoft Windows Classic theme.
		/// </summary>
		public static Theme WindowsClassic
		{
			get
			{
				if( Xceed.Grid.ThemeCache.IsPropertyDefined( WindowsClassicKey ) )
					return Xceed.Grid.ThemeCache.GetPropertyValue( WindowsClassicKey );

				Theme theme = new ClassicTheme();
				Xceed.Grid.ThemeCache.m_properties[ WindowsClassicKey ] = theme;
				return theme;
			}
		}

		/// <summary>
		/// Returns an instance of the system XP theme.
		/// </summary>
		public static Theme WindowsXP
		{
			get
			{
				if( Xceed.Grid.ThemeCache.IsPropertyDefined( WindowsXPKey ) )
					return Xceed.Grid.ThemeCache.GetPropertyValue( WindowsXPKey );

				Theme theme = new UserPreferenceXPTheme();
				Xceed.Grid.ThemeCache.m_properties[ WindowsXPKey ] = theme;
				return theme;
			}
		}

		/// <summary>
		/// Returns an instance of the Microsoft Windows(XP) Blue theme.
		/// </summary>
		public static Theme WindowsXPBlue
		{
			get
			{
				if( Xceed.Grid.ThemeCache.IsPropertyDefined( WindowsXPBlueKey ) )
					return Xceed.Grid.ThemeCache.GetPropertyValue( WindowsXPBlueKey );

				Theme theme = new WindowsXPTheme();
				Xceed.Grid.ThemeCache.m_properties[ WindowsXPBlueKey ] = theme;
				return theme;
			}
		}

		/// <summary>
		/// Returns an instance of the system theme.
		/// </summary>
		public static Theme System
		{
			get
			{
				if( Xceed.Grid.ThemeCache.IsPropertyDefined( SystemKey ) )
					return Xceed.Grid.ThemeCache.GetPropertyValue( SystemKey );

				Theme theme = new UserPreferenceTheme();
				Xceed.Grid.ThemeCache.m_properties[ SystemKey ] = theme;
				return theme;
			}
		}

		#endregion

		#region Private Methods & Data

		private static readonly object WindowsClassicKey = new object();
		private static readonly object WindowsXPKey = new object();
		private static readonly object WindowsXPBlueKey = new object();
		private static readonly object SystemKey = new object();

		private static bool IsPropertyDefined( object key )
		{
			return Xceed.Grid.ThemeCache.m_properties.IndexOf( key ) != -1;
		}

		private static Theme GetPropertyValue( object key )
		{
			return Xceed.Grid.ThemeCache.m_properties[ key ] as Theme;
		}

		#endregion

		#region Private Fields

		private static LightHashtable m_properties = new LightHashtable();

		#endregion
	}
}
