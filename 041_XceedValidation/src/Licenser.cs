/*
 * Holds the process-wide license state for the validation library in static fields shared by every
 * caller. Setting LicenseKey builds a license through ValidationLicense.CreateLicense.
 * VerifyLicense builds one from an empty key on first use if none exists, and Unlock sets a flag
 * that makes every VerifyLicense call return at once. The design-mode variants run the same checks
 * but swallow any exception they raise.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Utils.Licensing;
using Xceed.Utils.Exceptions;
using System.Security.Permissions;

namespace Xceed.Validation
{
  public static class Licenser
  {
    /// <summary>
    /// Stays null when CreateLicense returns null, which happens whenever the license it builds
    /// ends up with an empty key, so VerifyLicense tries creation again on each call.
    /// </summary>
    static XceedLicense _license = null;

    static bool m_fullyUnlock = false;

    static string _licenseKey = string.Empty;

    public static string LicenseKey
    {
      get
      {
        return Licenser._licenseKey;
      }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "LicenseKey" );

        // If this is a license from the registry (Editor Edition), you are not allowed to set the license key
        // after the component has started, because when or where it will be called is unpredictable,
        // and you WILL eventually get an "invalid license" message... randomly.
        if( ( _license != null ) && ( _license.IsFromRegistry ) )
        {
          // Once a license read from the registry is in place, any later assignment throws here,
          // before the stored license or key changes.
          ThrowException.ThrowLicenseException( null, null,
            typeof( Licenser ).FullName + ".LicenseKey must be set to a valid license key before InitializeComponent is called.  " +
            "Please refer to the Licensing topic in the documentation for specific instructions on how to avoid this exception." );
        }

        Licenser._license = ValidationLicense.CreateLicense( value, typeof( Licenser ) );
        // The key is stored only after CreateLicense returns, so an exception from it leaves the
        // previous key in place.
        Licenser._licenseKey = value;
      }
    }

    /// <summary>
    /// Callers and subclasses must come from assemblies signed with the public key in these
    /// attributes; nothing here clears the flag once it is set.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public static void Unlock()
    {
      m_fullyUnlock = true;
    }

    internal static void VerifyLicense()
    {
      if( m_fullyUnlock == true )
        return;

      if( Licenser._license == null )
        Licenser._license = ValidationLicense.CreateLicense( string.Empty, typeof( Licenser ) );
    }

    /// <summary>
    /// The feature id is not consulted, so this overload behaves like the parameterless one.
    /// </summary>
    internal static void VerifyLicense( FeatureID featureId )
    {
      if( m_fullyUnlock == true )
        return;

      Licenser.VerifyLicense();
    }

    internal static void VerifyLicenseDesignMode()
    {
      if( Licenser._license == null )
      {
        try
        {
          Licenser.VerifyLicense();
        }
        catch
        {
        }
      }
    }

    internal static void VerifyLicenseDesignMode( FeatureID featureID )
    {
      try
      {
        Licenser.VerifyLicense( featureID );
      }
      catch
      {
      }
    }

    internal static XceedLicense License
    {
      get
      {
        return Licenser._license;
      }
    }
  }
}
