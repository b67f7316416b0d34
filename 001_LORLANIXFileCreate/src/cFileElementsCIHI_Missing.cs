using System;

namespace LORLANIX.FileCreate
{
    // Stand-ins: cFileElementsCIHI_DAD.Execute and cFileElementsCIHI_SDS.Execute call these
    // year layouts, but the element lists themselves are in no file of the repository (only the
    // DAD 2013 list exists, in cFileElementsCIHI_DAD.Layout2013.cs). They say so instead of building a
    // wrong layout.
    internal static partial class cFileElementsCIHI_DAD
    {
        private static IFileElements Execute2014(string institutionNumber) => throw Missing("DAD", 2014);
        private static IFileElements Execute2018(string institutionNumber) => throw Missing("DAD", 2018);
        private static IFileElements Execute2022(string institutionNumber) => throw Missing("DAD", 2022);

        internal static NotSupportedException Missing(string file, int year) =>
            new NotSupportedException("The " + year + " CIHI " + file + " element list is not in this build.");
    }

    internal static partial class cFileElementsCIHI_SDS
    {
        private static IFileElements Execute2013(string institutionNumber) => throw cFileElementsCIHI_DAD.Missing("SDS", 2013);
        private static IFileElements Execute2014(string institutionNumber) => throw cFileElementsCIHI_DAD.Missing("SDS", 2014);
        private static IFileElements Execute2018(string institutionNumber) => throw cFileElementsCIHI_DAD.Missing("SDS", 2018);
        private static IFileElements Execute2022(string institutionNumber) => throw cFileElementsCIHI_DAD.Missing("SDS", 2022);
    }
}
