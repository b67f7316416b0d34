/*
 * Supplies fixed header and footer text for BRIRIRA batch output as ILayoutHeaderFooter objects.
 * Each factory wraps a function of the module type in the private HeaderFooter adapter. Execute on
 * that adapter ignores the layout, transmission and recordCount, and passes only record.ModuleType
 * to the function. The header emits HL7 FHS and BHS segments stamped with the current local time.
 * The footer's BTS and FTS counts are literal text.
 */
using System;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public static class LayoutHeaderFooters
    {
        public static class BRIRIRA
        {
            public static ILayoutHeaderFooter Header()
            {
                return new HeaderFooter(
                    moduleType =>
                    {
                        // Any module other than BRIRIRA_ED or BRIRIRA gets an empty file type field.
                        var fileType =
                            moduleType == eModuleType.BRIRIRA_ED ? "NACRS Records..." :
                            moduleType == eModuleType.BRIRIRA ? "DAD Records..." :
                            "";

                        // DateTime.Now is read once for each segment, so the FHS and BHS stamps
                        // can differ if a minute boundary passes between the two reads.
                        return
                            $"FHS|^~\\&|LORLANIX|QUAVEREX|EPIC|BRIRIRA|{DateTime.Now:yyyyMMddHHmm}|P|2.5.1|{fileType}||\r" +
                            $"BHS|^~\\&|LORLANIX|QUAVEREX|EPIC|BRIRIRA|{DateTime.Now:yyyyMMddHHmm}|P|2.5.1|{fileType}||\r";
                    });
            }

            public static ILayoutHeaderFooter Footer()
            {
                return new HeaderFooter(
                    moduleType => "BTS|10|Batch Message Count\r" +
                                  "FTS|1|End of File\r"
                );
            }
        }

        class HeaderFooter : ILayoutHeaderFooter
        {
            /// <summary>
            /// The function is called again on every Execute, so each header carries the time of
            /// that call rather than the time of construction.
            /// </summary>
            private readonly Func<eModuleType, string> getter;

            public HeaderFooter(Func<eModuleType, string> getter)
            {
                this.getter = getter;
            }

            public string Execute(ILayoutSet layout, IWinRecsRecord record, ITransmission transmission,
                int recordCount = 0)
            {
                return getter.Invoke(record.ModuleType);
            }
        }
    }
}
