/*
 * Keeps one process-wide license for the library and answers whether gated features may be used.
 * The license is built either from a key assigned to LicenseKey or, on the first VerifyLicense
 * call, from string.Empty; after Unlock every check passes. VerifyLicense(FeatureID) compares the
 * license's major version with 2 for the two gated features and throws a license exception when it
 * is lower.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;

using Xceed.Utils.Licensing;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows
{
  public static class Licenser
  {
    /// <summary>
    /// The StrongNameIdentityPermission demands limit callers that link to Unlock to assemblies
    /// signed with the given public key.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public static void Unlock()
    {
      s_fullyUnlock = true;
    }

    public static string LicenseKey
    {
      get
      {
        return _licenseKey;
      }
      set
      {
        if( value == null )
          throw new System.ArgumentNullException( "LicenseKey" );

        // A license flagged IsFromRegistry cannot be replaced through this setter; the exception
        // tells the caller to assign the key earlier.
        if( _license != null && _license.IsFromRegistry )
          Xceed.Utils.Exceptions.ThrowException.ThrowLicenseException( null, null, typeof( Licenser ).FullName + ".LicenseKey must be set to a valid license key before InitializeComponent is called.  Please refer to the Licensing topic in the documentation for specific instructions on how to avoid this exception." );

        // The license is built before the key is stored, so if CreateLicense throws, LicenseKey
        // keeps its previous value.
        _license = DockingWindowsLicense.CreateLicense( value, typeof( Licenser ) );
        _licenseKey = value;
      }
    }

    internal static void VerifyLicense()
    {
      if( s_fullyUnlock )
        return;

      if( _license == null )
        _license = DockingWindowsLicense.CreateLicense( string.Empty, typeof( Licenser ) );
    }

    internal static void VerifyLicense( FeatureID featureId )
    {
      if( s_fullyUnlock )
        return;

      VerifyLicense();

      // With no license object there is no version to compare, so the feature check is skipped.
      if( _license == null )
        return;

      string componentName = null;

      switch ( featureId )
      {
        case FeatureID.TabbedMDI:
          if( !AllowTabbedMDI )
            componentName = "Tabbed-MDI feature available in v2.0 or higher";
          break;

        case FeatureID.VS2005Style:
          if( !AllowVS2005Style )
            componentName = "VS2005 Style feature available in v2.0 or higher";
          break;

        // Any feature other than the two listed passes without a version check.
        default :
          return;
      }

      // Example: a license with VersionMajor 1 and VersionMinor 5 makes AllowTabbedMDI false, so
      // asking for TabbedMDI throws with "You are using a v1.5 registered license key but are
      // accessing the Tabbed-MDI feature...".
      if( componentName != null )
        Xceed.Utils.Exceptions.ThrowException.ThrowLicenseException( null, null, "You are using a v" + _license.VersionMajor + "." + _license.VersionMinor + " registered license key but are accessing the " + componentName + "." );
    }

    internal static XceedLicense License
    {
      get
      {
        return _license;
      }
    }

    internal static bool AllowTabbedMDI
    {
      get
      {
        if( !IsLicenseValid() )
          return false;

        return _license.VersionMajor >= 2;
      }
    }

    internal static bool AllowVS2005Style
    {
      get
      {
        if( !IsLicenseValid() )
          return false;

        return _license.VersionMajor >= 2;
      }
    }

    /// <summary>
    /// Unlock alone makes this true even when no license object exists.
    /// </summary>
    internal static bool IsLicenseValid()
    {
      if( s_fullyUnlock )
        return true;

      return ( _license != null );
    }

    private static XceedLicense _license = null;
    private static bool s_fullyUnlock = false;
    private static string _licenseKey = string.Empty;
  }
}
