using System.Data.SqlClient;


/// <summary>
/// To hold all global types and variables 
/// </summary>
static class Global
{
   

    /// <summary>
    /// A compile-time text constant, so any change needs a rebuild; it is never parsed here.
    /// </summary>
    internal const string WinRecsVersion = "3.24.2.69";

    

   
}
