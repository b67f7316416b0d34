using System.Reflection;

[assembly: AssemblyVersion( "2.3.19072.22130" )]
