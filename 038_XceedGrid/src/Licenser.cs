/*
 * Keeps the grid's license state in static fields and answers whether each grid feature may be
 * used. Setting LicenseKey builds a license object from the key and passes the same key to the
 * Validation and Editors licensers when the license is for the grid at major version 3 or above.
 * VerifyLicense creates a license from an empty key if none has been set yet, and its overload
 * then checks one feature against the license version, throwing if that version is too old. Unlock
 * sets a flag that makes the checks pass, so LicenseKey must be set before the first verification.
 */
using System;
using System.ComponentModel;
using Xceed.Utils.Licensing;
using System.Security.Permissions;

namespace Xceed.Grid
{
  /// <summary>
  /// This Licenser class checks the validity of the license key you set as well as
  /// checks which features of the grid are available depending on your license.
  /// This class is in charge of all that concerns unlocking the grid features you
  /// bought.
  /// </summary>
  public static class Licenser
  {
    /// <summary>
    /// License built from the last key set, or by VerifyLicense from an empty key; null until one
    /// of these runs.
    /// </summary>
    private static XceedLicense _license = null;
    /// <summary>
    /// Key last accepted by the LicenseKey setter; it stays empty until a key has been set.
    /// </summary>
    private static string _licenseKey = string.Empty;

    #region Public methods

    /// <summary>
    /// Sets the license key string needed to unlock certain functionalities of the control.
    /// The license key string should look similar to the following: "AAAAA-BBBBB-CCCCC-DDDD-EEEEE-FFF"
    /// Note that the LicenseKey must be set before using InitializeComponent().
    /// </summary>
    public static string LicenseKey
    {
      get
      {
        return _licenseKey;
      }
      set
      {
        if( value == null )
        {
          throw new ArgumentNullException( "LicenseKey" );
        }

        // A license already marked as read from the registry blocks any later key, so the key has
        // to be set before the first VerifyLicense call creates that license.
        if( ( _license != null ) && ( _license.IsFromRegistry ) )
        {
          Utils.Exceptions.ThrowException.ThrowLicenseException(
            null, 
            null, 
            typeof( Licenser ).FullName + ".LicenseKey must be set to a valid trial or registered license key before InitializeComponent is called. Please refer to the Licensing topic in the documentation for specific instructions on how to avoid this exception."
            );
        }

        // The license object is replaced before the key is stored, so if CreateLicense throws,
        // _licenseKey keeps its previous value.
        _license = GridLicense.CreateLicense( value, typeof( Licenser ) );

        // A grid license of major version 3 or higher is passed on to the two other licensers too;
        // for example, a v2.2 key unlocks only the grid.
        if( ( _license.Product == LicenseProduct.XceedGridNET )
          && ( _license.VersionMajor > 2 ) )
        {
          Xceed.Validation.Licenser.LicenseKey = value;
          Xceed.Editors.Licenser.LicenseKey = value;
        }

        // Stored only after the license was built and passed on, so the getter returns the key
        // that is actually in use.
        _licenseKey = value;
      }
    }


    /// <summary>
    /// Once set by Unlock, this flag stays true, and VerifyLicense, IsLicenseValid and the feature
    /// checks treat the grid as unrestricted.
    /// </summary>
    private static bool s_fullyUnlock;
    /// <summary>
    ///  Unlocks the Xceed Grid, providing an unrestricted access to all the features of the Xceed Grid
    ///  without requiring a valid Xceed Grid license key. To be used by Xceed licensed partners only.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public static void Unlock()
    {
      // Nothing here clears the flag, so every later check in this class is skipped.
      s_fullyUnlock = true;
    }

    #endregion

    #region Internal methods

    /// <summary>
    /// This method verifies that the license is valid. If it's not valid, throws an exception.
    /// </summary>
    internal static void VerifyLicense()
    {
      // With the unlock flag set, no license object is created.
      if( s_fullyUnlock )
        return;

      if( _license == null )
      {
        // Falls back to an empty key when none has been set, so later checks have a license to
        // compare against.
        _license = GridLicense.CreateLicense( "", typeof( Licenser ) );
      }
    }

    /// <summary>
    /// This method verifies that the license is valid and allows or not the use of a particular feature. 
    /// If the license is not valid or the feature is not allowed an exception is thrown.
    /// </summary>
    internal static void VerifyLicense( FeatureID featureId )
    {
      if( s_fullyUnlock )
        return;

      // Makes sure a license exists before any version is compared.
      VerifyLicense();

      // If there is still no license object, the feature is not checked and no exception is
      // thrown.
      if( _license == null )
        return;

      string message = null;

      // Each case maps the feature to its Allow property; a feature ID with no case here leaves
      // message null and passes.
      switch( featureId )
      {
        case FeatureID.ShowUnlikedColumns:
          if( !AllowShowUnlikedColumns )
            message = "GenerateFromType feature available in Xceed Grid for WinForms v2.1 or higher";
          break;

        case FeatureID.MasterDetail:
          if( !AllowMasterDetail )
            message = "Master-Detail feature available in Xceed Grid for WinForms v2.0 or higher";
          break;

        case FeatureID.ErrorDescription:
          if( !AllowErrorDescription )
            message = "ErrorDescription feature available in Xceed Grid for WinForms v2.2 or higher";
          break;

        case FeatureID.SingleClickEdit:
          if( !AllowSingleClickEdit )
            message = "SingleClickEdit feature available in Xceed Grid for WinForms v2.1 or higher";
          break;

        case FeatureID.CellEditorManager:
          if( !AllowCellEditorManager )
            message = "CellEditorManager feature available in Xceed Grid for WinForms v3.0 or higher";
          break;

        case FeatureID.CellViewerManager:
          if( !AllowCellViewerManager )
            message = "CellViewerManager feature available in Xceed Grid for WinForms v3.0 or higher";
          break;

        case FeatureID.CellEditorDisplayConditions:
          if( !AllowCellEditorDisplayConditions )
            message = "CellEditorDisplayConditions feature available in Xceed Grid for WinForms v3.0 or higher";
          break;

        case FeatureID.Reporting:
          if( !AllowReporting )
            message = "Reporting feature available in Xceed Grid for WinForms v3.0 or higher";
          break;

        case FeatureID.FixedColumn:
          if( !AllowFixedColumn )
            message = "Fixed columns feature available in Xceed Grid for WinForms v3.1 or higher";
          break;

        case FeatureID.ExcelExporter:
          if( !AllowExcelExport )
            message = "Excel XML Spreadsheet exportation feature available in Xceed Grid for WinForms v3.2 or higher";
          break;

        case FeatureID.GradientMap:
          if( !AllowGradientMap )
            message = "Gradient map feature available in Xceed Grid for WinForms v3.5 or higher";
          break;

        case FeatureID.CellsVirtualization:
          if (!AllowCellsVirtualization)
            message = "Cells virtualization available in Xceed Grid for WinForms v3.6 or higher";
          break;
      }

      // Example: with a v3.4 key and FeatureID.GradientMap, AllowGradientMap is false because 4 <
      // 5, so the text reads "You are using a v3.4 registered license key but are accessing the
      // Gradient map feature available in ... v3.5 or higher."
      if( message != null )
      {
        Utils.Exceptions.ThrowException.ThrowLicenseException(
          null,
          null,
          "You are using a v" + _license.VersionMajor + "." + _license.VersionMinor
          + " registered license key but are accessing the " + message + "."
          );
      }
    }

    /// <summary>
    /// Returns the current license object, which is null before LicenseKey is set or a verification
    /// runs.
    /// </summary>
    internal static XceedLicense License
    {
      get
      {
        return _license;
      }
    }

    /// <summary>
    /// Needs version 2.2 or higher: 2.1 gives false, and 2.2 or 3.0 gives true.
    /// </summary>
    internal static bool AllowErrorDescription
    {
      get
      {
        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor > 2 ) || ( ( _license.VersionMajor == 2 ) && ( _license.VersionMinor >= 2 ) );
      }
    }

    /// <summary>
    /// Needs version 2.1 or higher; the unlock flag returns true before the license is read.
    /// </summary>
    internal static bool AllowShowUnlikedColumns
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor > 2 ) || ( ( _license.VersionMajor == 2 ) && ( _license.VersionMinor >= 1 ) );
      }
    }

    internal static bool AllowSingleClickEdit
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor > 2 ) || ( ( _license.VersionMajor == 2 ) && ( _license.VersionMinor >= 1 ) );
      }
    }

    /// <summary>
    /// Uses the same 2.1 threshold as SingleClickEdit.
    /// </summary>
    internal static bool AllowAccessibility
    {
      get
      {
        if( s_fullyUnlock )
          return true;

        if( !IsLicenseValid() )
          return false;

        return ( _license.VersionMajor > 2 ) || ( ( _license.VersionMajor == 2 ) && ( _license.VersionMinor >= 1 ) );
      }
    }

    /// <summary>
    /// Only the major version counts, so any 2.x or later license allows it.
    /// </summary>
    internal static bool AllowMasterDetail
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

    /// <summary>
    /// Needs major version 3; a 2.9 license gives false.
    /// </summary>
    internal static bool AllowCellEditorManager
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

        // Example: 3.0 gives false, 3.1 gives true, and 4.0 gives true through the first
        // comparison.
        return ( _license.VersionMajor > 3 ) || ( ( _license.VersionMajor == 3 ) && ( _license.VersionMinor >= 1 ) );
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

        // Needs version 3.2 or higher, using the same major-then-minor comparison as FixedColumn.
        return ( _license.VersionMajor > 3 ) || ( ( _license.VersionMajor == 3 ) && ( _license.VersionMinor >= 2 ) );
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

        // Needs version 3.5 or higher; a 3.4 license gives false.
        return ( _license.VersionMajor > 3 ) || ( ( _license.VersionMajor == 3 ) && ( _license.VersionMinor >= 5 ) );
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

        // Needs version 3.6 or higher; any major version above 3 passes no matter the minor.
        return ( _license.VersionMajor > 3 ) || ( ( _license.VersionMajor == 3 ) && ( _license.VersionMinor >= 6 ) );
      }
    }

    #region IsLicenseValid Method

    /// <summary>
    /// A license counts as valid when it exists or the grid was unlocked; the key itself is not
    /// checked here, only whether a license object was created.
    /// </summary>
    internal static bool IsLicenseValid()
    {
      if( s_fullyUnlock )
        return true;

      return _license != null;
    }

    #endregion
    #endregion
  }
}
