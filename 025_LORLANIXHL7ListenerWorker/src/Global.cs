/// <summary>
/// Holds one internal constant with the program's version string.
/// </summary>
static class Global
{ 
  internal const string WinRecsVersion = "3.24.1.51";
}
