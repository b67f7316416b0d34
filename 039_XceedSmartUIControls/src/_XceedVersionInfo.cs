/// <summary>
/// Groups the product's version constants: the base and full version numbers, assembly-qualified
/// strings with a public key token, and a resource file revision number.
/// </summary>
internal class _XceedVersionInfo
{
  public const string BaseVersion = "3.6";
  public const string Version = "3.6.19073.19390";
  public const string FullVersion = "3.6.19073.19390, Culture=neutral, PublicKeyToken=ba83ff368b7563c6";
  public const string DesignFullName = "Xceed.SmartUI.v3.6.Design, Version=3.6.19073.19390, Culture=neutral, PublicKeyToken=ba83ff368b7563c6";
  public const int ResourceFileRevisionNumber = 0;
}
