/*
 * Holds the grid's process-wide license state in static fields and answers whether each licensed
 * feature may be used. Setting LicenseKey builds a license through GridLicense and, for a grid key
 * above major version 2, hands the same key to the Validation and Editors licensers. VerifyLicense
 * creates a license from an empty key on demand, and its FeatureID overload reports a license
 * exception when the matching Allow property is false. Each Allow property compares the license's
 * major and minor version with a minimum. Unlock sets a flag that makes every check pass.
 */
using System;
using Xceed.Utils.Licensing;

namespace Xceed.Grid
{
  /// <summary>
  /// Static holder, so one license applies to every grid in the application domain.
  /// </summary>
  public static class Licenser
  {
    /// <summary>
    /// Returns the last key accepted by the setter, or an empty string if none was set.
    /// </summary>
    public static string LicenseKey
    {
      get
      {
        return _licenseKey;
      }

      set
      {
        // A null key is rejected before any state changes, so the current license and key stay as
        // they were.
        if( value == null )
        {
          throw new ArgumentNullException( "LicenseKey" );
        }
        
        // Once a license has come from the registry, a later key assignment is reported as an
        // error, so the key has to be assigned before anything loads the license that way.
        if( ( _license != null ) &&
          ( _license.IsFromRegistry ) )
        {
          Xceed.Utils.Exceptions.ThrowException.ThrowLicenseException( null, null, typeof( Licenser ).FullName
            + ".LicenseKey must be set to a valid trial or registered license key before InitializeComponent is called. "
            + "Please refer to the Licensing topic in the documentation for specific instructions on how to avoid this exception." );
        }
        
        // The new license replaces the old one before the product and version check below, so that
        // check reads the newly built license.
        _license = GridLicense.CreateLicense( value, typeof( Licenser ) );

        // Only a grid license of major version 3 or higher passes the same key to the Validation
        // and Editors licensers; a v2.x grid key or a key for another product is not passed on.
        if( ( _license.Product == Xceed.Utils.Licensing.LicenseProduct.XceedGridNET ) &&
          ( _license.VersionMajor > 2 ) )
        {
          // v3.0 of Xceed Grid requires auto-assignment of both
          // Validation and Editors v2.6 license keys.
          Xceed.Validation.Licenser.LicenseKey = value;
          Xceed.Editors.Licenser.LicenseKey = value;
        }

        // The key string is stored only after the license is built and passed on, so the getter
        // shows the last key that got through all earlier steps.
        _licenseKey = value;
      }
    }

    /// <summary>
    /// The LinkDemand and InheritanceDemand require the calling or deriving assembly to carry the
    /// strong name with the given public key. The Browsable and EditorBrowsable attributes keep the
    /// method out of the designer and IntelliSense.
    /// </summary>
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public static void Unlock()
    {
      // No shown code clears this flag, so after this call every Allow property, IsLicenseValid
      // and both VerifyLicense overloads pass for the rest of the process.
      s_fullyUnlock = true;
    }

    internal static void VerifyLicense()
    {
      if( s_fullyUnlock )
        return;
      
      // Builds a license from an empty key only when no key has been set yet. GridLicense decides
      // what that license allows, and the FeatureID overload still handles a null result.
      if( _license == null )
      {
        _license = GridLicense.CreateLicense( string.Empty, typeof( Licenser ) );
      }
    }

    internal static void VerifyLicense( FeatureID featureId )
    {
      if( s_fullyUnlock )
        return;

      // Makes sure a license exists before its version is read by the Allow properties and the
      // error message.
      VerifyLicense();

      // Still no license available, but we won't complain about it
      if( _license == null )
        return;

      // Stays null when the feature is allowed; it is set to a description only when the matching
      // Allow property is false.
      string text = null;

      switch( featureId )
      {
        case FeatureID.ShowUnlikedColumns:
          if( !AllowShowUnlikedColumns )
            text = "GenerateFromType feature available in Xceed Grid for WinForms v2.1 or higher";
          break;
        case FeatureID.MasterDetail:
          if( !AllowMasterDetail )
            text = "Master-Detail feature available in Xceed Grid for WinForms v2.0 or higher";
          break;
        case FeatureID.ErrorDescription:
          if( !AllowErrorDescription )
            text = "ErrorDescription feature available in Xceed Grid for WinForms v2.2 or higher";
          break;
        case FeatureID.SingleClickEdit:
          if( !AllowSingleClickEdit )
            text = "SingleClickEdit feature available in Xceed Grid for WinForms v2.1 or higher";
          break;
        case FeatureID.CellEditorManager:
          if( !AllowCellEditorManager )
            text = "CellEditorManager feature available in Xceed Grid for WinForms v3.0 or higher";
          break;
        case FeatureID.CellViewerManager:
          if( !AllowCellViewerManager )
            text = "CellViewerManager feature available in Xceed Grid for WinForms v3.0 or higher";
          break;
        case FeatureID.CellEditorDisplayConditions:
          if( !AllowCellEditorDisplayConditions )
            text = "CellEditorDisplayConditions feature available in Xceed Grid for WinForms v3.0 or higher";
          break;
        case FeatureID.Reporting:
          if( !AllowReporting )
            text = "Reporting feature available in Xceed Grid for WinForms v3.0 or higher";
          break;
        case FeatureID.FixedColumn:
          if( !AllowFixedColumn )
            text = "Fixed columns feature available in Xceed Grid for WinForms v3.1 or higher";
          break;
        case FeatureID.ExcelExporter:
          if( !AllowExcelExport )
            text = "Excel XML Spreadsheet exportation feature available in Xceed Grid for WinForms v3.2 or higher";
          break;
        case FeatureID.GradientMap:
          if( !AllowGradientMap )
            text = "Gradient map feature available in Xceed Grid for WinForms v3.5 or higher";
          break;
        case FeatureID.CellsVirtualization:
          if( !AllowCellsVirtualization )
            text = "Cells virtualization available in Xceed Grid for WinForms v3.6 or higher";
          break;
        // A FeatureID with no case here is allowed without any version check.
        default:
          return;
      }

      if( text != null )
      {
        // The message quotes the license's own version, e.g. a v2.0 license asking for
        // MasterDetail passes, but asking for SingleClickEdit gives "You are using a v2.0
        // registered license key but are accessing the SingleClickEdit feature available ... v2.1
        // or higher.".
        Xceed.Utils.Exceptions.ThrowException.ThrowLicenseException( null, null, "You are using a v" + _license.VersionMajor + "." + _license.VersionMinor 
          + " registered license key but are accessing the " + text + "." );
      }
    }

    /// <summary>
    /// Exposes the current license object, which stays null until the setter or VerifyLicense
    /// creates one.
    /// </summary>
    internal static Xceed.Utils.Licensing.XceedLicense License
    {
      get
      {
        return _license;
      }
    }

    /// <summary>
    /// Every Allow property has the same form: true when unlocked, false with no license, otherwise
    /// a minimum-version test. Here the minimum is 2.2, so v2.1 gives false while v2.2 and v3.0
    /// give true.
    /// </summary>
    internal static bool AllowErrorDescription
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( ( _license.VersionMajor > 2 ) ||
          ( ( _license.VersionMajor == 2 ) &&
          ( _license.VersionMinor >= 2 ) ) );
      }
    }

    /// <summary>
    /// Minimum version 2.1: v2.0 gives false, v2.1 gives true, and any major above 2 gives true
    /// whatever the minor.
    /// </summary>
    internal static bool AllowShowUnlikedColumns
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( ( _license.VersionMajor > 2 ) ||
          ( ( _license.VersionMajor == 2 ) &&
          ( _license.VersionMinor >= 1 ) ) );
      }
    }

    /// <summary>
    /// Uses the same 2.1 minimum as AllowShowUnlikedColumns.
    /// </summary>
    internal static bool AllowSingleClickEdit
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( ( _license.VersionMajor > 2 ) ||
          ( ( _license.VersionMajor == 2 ) &&
          ( _license.VersionMinor >= 1 ) ) );
      }
    }

    /// <summary>
    /// Uses the same 2.1 minimum; VerifyLicense has no FeatureID case for it, so callers read this
    /// property directly.
    /// </summary>
    internal static bool AllowAccessibility
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( ( _license.VersionMajor > 2 ) ||
          ( ( _license.VersionMajor == 2 ) &&
          ( _license.VersionMinor >= 1 ) ) );
      }
    }

    ///<summary>
    ///Check if the masterdetail is configured in the license key
    ///</summary>
    ///<returns>
    ///Returns true if is ok, false otherwise
    ///</returns>
    internal static bool AllowMasterDetail
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Any 2.x or later license qualifies; the minor version is not checked.
        return ( _license.VersionMajor >= 2 );
      }
    }

    /// <summary>
    /// Same 2.0 minimum as master-detail, and read directly since VerifyLicense has no case for it.
    /// </summary>
    internal static bool AllowUIStyle
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor >= 2 );
      }
    }

    internal static bool AllowCellEditorManager
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Major version 3 or later; the same rule is used by the viewer manager, display
        // conditions and reporting checks.
        return ( _license.VersionMajor >= 3 );
      }
    }

    internal static bool AllowCellViewerManager
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor >= 3 );
      }
    }

    internal static bool AllowCellEditorDisplayConditions
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor >= 3 );
      }
    }

    internal static bool AllowReporting
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor >= 3 );
      }
    }

    internal static bool AllowFixedColumn
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Minimum 3.1: v3.0 gives false, v3.1 gives true, and v4.0 gives true because a higher
        // major skips the minor test.
        return ( ( _license.VersionMajor > 3 ) ||
          ( ( _license.VersionMajor == 3 ) &&
          ( _license.VersionMinor >= 1 ) ) );
      }
    }

    internal static bool AllowExcelExport
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Minimum 3.2, with the same comparison pattern as AllowFixedColumn.
        return ( ( _license.VersionMajor > 3 ) ||
          ( ( _license.VersionMajor == 3 ) &&
          ( _license.VersionMinor >= 2 ) ) );
      }
    }
    
    internal static bool AllowGradientMap
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Minimum 3.5: v3.4 gives false, v3.5 gives true.
        return ( ( _license.VersionMajor > 3 ) ||
          ( ( _license.VersionMajor == 3 ) &&
          ( _license.VersionMinor >= 5 ) ) );
      }
    }
    
    internal static bool AllowCellsVirtualization
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        // Minimum 3.6: v3.5 gives false, v3.6 gives true.
        return ( ( _license.VersionMajor > 3 ) ||
          ( ( _license.VersionMajor == 3 ) &&
          ( _license.VersionMinor >= 6 ) ) );
      }
    }

    /// <summary>
    /// Only checks that a license object exists; the version limits are checked by each Allow
    /// property.
    /// </summary>
    internal static bool IsLicenseValid()
    {
      if( s_fullyUnlock )
        return true;

      return ( _license != null );
    }

    /// <summary>
    /// Shared by every check; it is null until LicenseKey is set or VerifyLicense builds one.
    /// </summary>
    private static Xceed.Utils.Licensing.XceedLicense _license = null;
    /// <summary>
    /// Starts empty so the getter never returns null, even before a key is set.
    /// </summary>
    private static string _licenseKey = string.Empty;
    /// <summary>
    /// Set only by Unlock; when true, every check short-circuits before _license is read.
    /// </summary>
    private static bool s_fullyUnlock = false;
  }
}
