/*
 * Builds XceedLicense objects for Licenser, returning null whenever initialization leaves the
 * license without a key, and declares the products and versions the license accepts.
 */
using System;

using Xceed.Utils;
using Xceed.Utils.Exceptions;
using Xceed.Utils.Licensing;

namespace Xceed.Validation
{
  internal class ValidationLicense : XceedLicense
  {
    private ValidationLicense()
    {
    }

    public static XceedLicense CreateLicense( string licenseKey, Type licenserType )
    {
      var license = new ValidationLicense();
      license.Initialize( licenseKey, licenserType );

      if( ( license.LicenseKey == null ) || ( license.LicenseKey.Length == 0 ) )
        return null;

      return license;
    }


    protected override XceedLicense.ProductVersion[] AllowedVersions
    {
      get
      {
        // Each entry passes the same version for both of its version arguments, naming a single
        // version per product.
        VersionNumber xivVersion = new VersionNumber( "1.3" );
        return new ProductVersion[]{
    new ProductVersion(LicenseProduct.XceedInputValidatorNET, xivVersion, xivVersion ),
    new ProductVersion(LicenseProduct.XceedGridNET, new VersionNumber(4, 2), new VersionNumber(4, 2))};
      }
    }

    protected override Type LicenseeType
    {
      get
      {
        return typeof( Licenser );
      }
    }
  }
}
