/// <summary>
/// Holds one internal version string as a compile-time constant.
/// </summary>
internal static class Global
{
  internal const string WinRecsVersion = "3.26.4.31";
}
