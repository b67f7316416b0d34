/*
 * License type for the docking windows product, built only through CreateLicense, which returns
 * null when initialization leaves an empty or null license key.
 */
using System;
using Xceed.Utils.Licensing;

namespace Xceed.DockingWindows
{
  internal class DockingWindowsLicense : XceedLicense
  {
    #region Constructors

    public static XceedLicense CreateLicense( string licenseKey, Type licenserType )
    {
      XceedLicense license = new DockingWindowsLicense();
      license.Initialize( licenseKey, licenserType );

      if( license.LicenseKey == null || license.LicenseKey.Length == 0 )
        return null;

      return license;
    }

    private DockingWindowsLicense()
    {
    }

    #endregion Constructors

    #region XceedLicense Overrides

    /// <summary>
    /// Accepts a single product entry whose lowest and highest allowed versions are both 2.3.
    /// </summary>
    protected override XceedLicense.ProductVersion[] AllowedVersions
    {
      get
      {
        XceedLicense.VersionNumber versionNumber = new XceedLicense.VersionNumber( "2.3" );

        return new XceedLicense.ProductVersion[] { new XceedLicense.ProductVersion( 
                                                     LicenseProduct.XceedDockingWindowsNET, 
                                                     versionNumber, versionNumber ) };
      }
    }

    /// <summary>
    /// Reports Licenser as the licensee type to the base class.
    /// </summary>
    protected override Type LicenseeType
    {
      get { return typeof( Licenser ); }
    }

    #endregion XceedLicense Overrides
  }
}
