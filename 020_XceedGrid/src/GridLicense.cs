using System;
using System.Security.Cryptography;

using Utils = Xceed.Utils;
using Xceed.Utils.Licensing;

namespace Xceed.Grid
{
  internal class GridLicense : XceedLicense
  {
    public static XceedLicense CreateLicense( string licenseKey, Type licenserType )
    {
      XceedLicense license = new GridLicense();
      license.Initialize( licenseKey, licenserType );

      // Callers must check for null, because a key that is empty or not valid for this product
      // gives no license object.
      if( license.LicenseKey == null || license.LicenseKey.Length == 0)
      {
        //license key was empty or not a valid license for this dll.
        return null;
      }

      return license;
    }

    // Use the static CreateLicense method to instantiate a new GridLicense
    private GridLicense() : base() {}

    /// <summary>
    /// Only version 4.2 is accepted, because it is both the lowest and the highest allowed version.
    /// </summary>
    protected override ProductVersion[] AllowedVersions
    {
      get 
      {
        VersionNumber version = new VersionNumber( "4.2" );


        return new ProductVersion[] {
          new ProductVersion( LicenseProduct.XceedGridNET, version, version )
        };

      }
    }

    protected override Type LicenseeType
    {
      get { return typeof( Licenser ); }
    }
  }
}
