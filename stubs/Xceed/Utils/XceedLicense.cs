// Stand-in (stubs/Xceed): Xceed.Utils.Licensing.XceedLicense, the base of the products' licence classes
// (GridLicense, DockingWindowsLicense, ValidationLicense). The key format and its check are not in the repository,
// so this stand-in knows no valid key: Initialize refuses every non-empty key with a LicenseException, as the check
// refuses an unknown key, and an empty key (no registry fallback here) leaves LicenseKey empty, so CreateLicense
// gives no licence object. Called members only.
using System;
using System.ComponentModel;

namespace Xceed.Utils.Licensing
{
  internal enum LicenseProduct
  {
    XceedGridNET,
    XceedDockingWindowsNET,
    XceedInputValidatorNET
  }

  internal abstract class XceedLicense
  {
    protected XceedLicense()
    {
    }

    public string LicenseKey
    {
      get { return m_licenseKey; }
    }

    public LicenseProduct Product
    {
      get { return m_product; }
    }

    public int VersionMajor
    {
      get { return m_versionMajor; }
    }

    public int VersionMinor
    {
      get { return m_versionMinor; }
    }

    public bool IsFromRegistry
    {
      get { return m_isFromRegistry; }
    }

    protected abstract ProductVersion[] AllowedVersions { get; }

    protected abstract Type LicenseeType { get; }

    /// <summary>
    /// An empty key leaves the licence empty. Any other key is checked against the allowed versions;
    /// this stand-in holds no key format, so no key passes and the key is refused.
    /// </summary>
    public void Initialize( string licenseKey, Type licenserType )
    {
      m_licenseKey = string.Empty;

      if( string.IsNullOrEmpty( licenseKey ) )
        return;

      ProductVersion[] allowed = this.AllowedVersions;
      string products = string.Empty;
      foreach( ProductVersion version in allowed )
        products += ( products.Length == 0 ? "" : ", " ) + version.Product + " v" + version.Lowest;

      throw new LicenseException( licenserType, null,
        "The license key '" + licenseKey + "' is not a valid license key for " + products + "." );
    }

    internal class VersionNumber
    {
      public VersionNumber( int major, int minor )
      {
        this.Major = major;
        this.Minor = minor;
      }

      public VersionNumber( string version )
      {
        string[] parts = version.Split( '.' );
        this.Major = int.Parse( parts[ 0 ] );
        this.Minor = ( parts.Length > 1 ) ? int.Parse( parts[ 1 ] ) : 0;
      }

      public readonly int Major;
      public readonly int Minor;

      public override string ToString()
      {
        return this.Major + "." + this.Minor;
      }
    }

    internal class ProductVersion
    {
      public ProductVersion( LicenseProduct product, VersionNumber lowest, VersionNumber highest )
      {
        this.Product = product;
        this.Lowest = lowest;
        this.Highest = highest;
      }

      public readonly LicenseProduct Product;
      public readonly VersionNumber Lowest;
      public readonly VersionNumber Highest;
    }

    private string m_licenseKey = string.Empty;
    private LicenseProduct m_product;
    private int m_versionMajor;
    private int m_versionMinor;
    private bool m_isFromRegistry;
  }
}
