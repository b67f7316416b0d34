/*
 * Keeps an inner Windows XP theme in step with the operating system. When themes are enabled and
 * available, it builds a WindowsXPTheme from the system's resources whenever the active theme is
 * not an XP theme or was loaded from a different resources file. Otherwise, or if loading fails,
 * it uses a default WindowsXPTheme. The new theme is built outside the lock, and only the
 * dispose-and-assign swap runs inside it.
 */
using System;
using System.ComponentModel;

using Xceed.UI.WindowsXP;

using System.Resources;
using System.Security.Permissions;
using Xceed.UI;

namespace Xceed.UI.Adaptive
{
  public class UserPreferenceXPTheme : AdaptiveTheme
	{
		public UserPreferenceXPUIStyle UIStyle
		{
			get
			{
				if( ( SystemInfo.HasThemes() == true )
					&& ( SystemTheme.IsAvailable == true ) )
				{
					return UserPreferenceXPUIStyle.WindowsXP;
				}
			
				// Reported whenever themes are off or unavailable.
				return UserPreferenceXPUIStyle.WindowsXPBlue;
			}
		}

		public override string Name
		{
			get
			{
				return ( "System." + ActiveTheme.Name );
			}
		}

    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermission
      ( 
      SecurityAction.LinkDemand, 
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2"
      )]
    [StrongNameIdentityPermission
      (
      SecurityAction.InheritanceDemand,
      PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2"
      )]
    public override void AdjustToSystemColors()
    {
			// update marks that a replacement is needed. newTheme stays null when nothing changed,
			// which skips the swap below.
			bool update=false;
			Theme newTheme = null;

      if( ( SystemInfo.HasThemes() == true )
        && ( SystemTheme.IsAvailable == true ) )
      {
				// Any exception while reading system resources is swallowed. update may then be
				// true with newTheme still null, and the fallback below handles that case.
				try
				{
					string resourcesFileName = SystemTheme.GetResourcesFileName();
					WindowsXPTheme windowsXpTheme = ActiveTheme as WindowsXPTheme;
				
					if(windowsXpTheme != null)
					{
						// A different resources file means the system theme changed, so the theme
						// is rebuilt from the new file.
						if(windowsXpTheme.ResourcesFileName != resourcesFileName)
						{
							update = true;
						}
					}
					else
					{
						update =true;
					}

					if(update)
					{
						ResourceSet resourceSet = WindowsXPTheme.GetResourceSetFromSystem();
						// The theme is named after the current color scheme and keeps the
						// resources file name for the next comparison.
						newTheme = new WindowsXPTheme( SystemTheme.GetCurrentColorScheme().ToString(), resourceSet, resourcesFileName );
					}
				}
				catch
				{
				}

				// Fall back to the default theme when the system resources could not be loaded
				if( ( newTheme == null ) && update )
				{
					newTheme = new WindowsXPTheme();
				}
      }
			else
			{
				WindowsXPTheme windowsXpTheme = ActiveTheme as WindowsXPTheme;
				if(windowsXpTheme != null)
				{
					// An XP theme whose name differs from the Blue scheme's name, such as one
					// built from a system scheme, is replaced by a default theme.
					if(windowsXpTheme.Name != SystemTheme.ColorSchemes.Blue.ToString() )
					{
						update = true;
					}
				}
				else
				{
					update = true;
				}

				if(update)
				{
					newTheme = new WindowsXPTheme();
				}
			}

			if(newTheme != null)
			{
				// Only the swap is locked. Theme construction, which may load resources, happens
				// before the lock is taken.
				lock( this )
				{
					// Update the active Theme if needed
					IDisposable disposeActiveTheme = ActiveTheme as IDisposable;
					if( disposeActiveTheme != null )
						disposeActiveTheme.Dispose();

					ActiveTheme = newTheme;
				}
			}

      base.AdjustToSystemColors();
    }
		
		  public enum UserPreferenceXPUIStyle
		{
			WindowsXP      = 2,
			WindowsXPBlue  = 3
		}
	}
}
