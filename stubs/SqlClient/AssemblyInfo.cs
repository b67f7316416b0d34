// Stand-in (stubs/SqlClient): the EF Core stand-in (stubs/EFCoreSqlServer) shares the T-SQL translation and the settings.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Microsoft.EntityFrameworkCore.SqlServer")]
