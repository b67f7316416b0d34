/*
 * Wraps an inner theme chosen from the operating system's settings. AdjustToSystemColors installs
 * a visual-style-rendered theme when themes are enabled, available and supported by
 * VisualStyleRenderer, and a classic theme otherwise. It disposes the theme it replaces, then
 * calls the base adjustment. Name, IsVisualRendered and the rectangle calculations all read
 * ActiveTheme, so they follow whichever theme the last adjustment installed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using Xceed.UI.Classic;
using Xceed.UI.WindowsXP;

using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;

namespace Xceed.UI.Adaptive
{
  public class UserPreferenceTheme : AdaptiveTheme
  {
    public override string Name
    {
      get
      {
        // Prefixes the inner theme's name, so an active theme named X is reported as "System.X".
        return ( "System." + ActiveTheme.Name );
      }
    }

    public UserPreferenceUIStyle UIStyle
    {
      get
      {
        // This test omits VisualStyleRenderer.IsSupported, so it can return WindowsXP while
        // AdjustToSystemColors has installed the classic theme.
        if( ( SystemInfo.HasThemes() == true )
          && ( SystemTheme.IsAvailable == true ) )
        {
          return UserPreferenceUIStyle.WindowsXP;
        }
      
        return UserPreferenceUIStyle.WindowsClassic;
      }
    }

    public bool IsVisualRendered
    {
      get
      {
        return( ActiveTheme is VisualStyleRenderedTheme );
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
      if( ( SystemInfo.HasThemes() == true )
        && ( SystemTheme.IsAvailable == true )
        && ( VisualStyleRenderer.IsSupported == true ) )
      {
        // Use the VisualRender themes
        lock( this )
        {
          // Replaces the theme only when its type differs, so repeated calls keep the same
          // instance instead of rebuilding and disposing it each time.
          if( ( ActiveTheme is VisualStyleRenderedTheme ) == false )
          {
            // The old theme is disposed only if it implements IDisposable, and it is released
            // before the new one is assigned.
            IDisposable idisp = ActiveTheme as IDisposable;
            if( idisp != null )
              idisp.Dispose();

            this.ActiveTheme = new VisualStyleRenderedTheme();
          }
        }
      }
      else
      {
        // if themes are not enabled or Visual Style rendering not
        // enabled, use the classic theme
        lock( this )
        {
          // Same rule as the visual branch: an existing ClassicTheme is kept as is.
          if( ( ActiveTheme is ClassicTheme ) == false )
          {
            IDisposable idisp = ActiveTheme as IDisposable;
            if( idisp != null )
              idisp.Dispose();

            this.ActiveTheme = new ClassicTheme();
          }
        }
      }

      // Runs after the swap in both branches, once ActiveTheme already holds the chosen theme.
      base.AdjustToSystemColors();
    }

    public enum UserPreferenceUIStyle
    {
      /// <summary>
      /// Values start at 1, so a default (zero) value matches neither member.
      /// </summary>
      WindowsClassic = 1,
      WindowsXP      = 2
    }

    public override void CalculateComboBoxRectangles( Rectangle rectangle, bool rightToLeft, out Rectangle textRectangle, out Rectangle buttonRectangle )
    {
      // Layout is delegated entirely, so results depend on the currently active theme.
      ActiveTheme.CalculateComboBoxRectangles( rectangle, rightToLeft, out textRectangle, out buttonRectangle );
    }

    public override void CalculateColumnHeaderRectangles( Rectangle rectangle, ColumnHeaderUIState uiState, bool rightToLeft, int sortingGlyphSize,
      out Rectangle textRectangle, out Rectangle glyphRectangle )
    {
      ActiveTheme.CalculateColumnHeaderRectangles( rectangle, uiState, rightToLeft, sortingGlyphSize, out textRectangle, out glyphRectangle );
    }
  }
}
