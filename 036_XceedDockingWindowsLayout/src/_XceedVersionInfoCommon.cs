/*
 * Sets the assembly version from a major-minor prefix joined at compile time to BuildRevision; the
 * class also holds the build and revision strings and a public key in hex.
 */
[assembly: System.Reflection.AssemblyVersion( "2.3" + _XceedVersionInfoCommon.BuildRevision )]

internal static class _XceedVersionInfoCommon
{
  public const string Build = "19072";
  public const string Revision = "2213";
  public const string BuildRevision = ".19072.22130";

  public const string PublicKey =
   "002400000480000094000000060200000024000052534131000400000100010071E9" +
   "D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63" +
   "478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740" +
   "961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B07" +
   "46475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2";
}
