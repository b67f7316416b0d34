/*
 * Function that stamps the record date and normalises the volume field FK2040108 in place. A
 * leading one- or two-letter region prefix is split off, the numeric part is left-padded with
 * zeros and inner blanks are turned into zeros, and then the prefix is put back in front.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_FormatVolume : cFunction
    {
        public VOL_FormatVolume(IModule module)
            : base(module, "VOL_Format")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // RecordDate is set on every call, including occurrence 0, but formatting runs only
            // for positive occurrence numbers.
            Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");

            if (occurrenceNumber > 0)
            {
                FormatVolume();
            }
        }

        private void FormatVolume()
        {
            string ABSRegion = "";
            string volumeNumStr = "";
            string testResult = "";

            string FixChart = Module.Fields["FK2040108"].FieldElements[1][eFieldValueKey.System].Trim();

            if (FixChart.Length > 0)
            {
                // Two leading letters form the prefix. A single letter is followed by a space to
                // keep the prefix two characters long, and no letter gives two spaces.
                if (cCommonMethods.IsAlpha(cCommonMethods.Left(FixChart, 2)))
                {
                    ABSRegion = cCommonMethods.Left(FixChart, 2);
                    volumeNumStr = cCommonMethods.SubString(FixChart, 2).Trim();
                }
                else if (cCommonMethods.IsAlpha(cCommonMethods.Left(FixChart, 1)))
                {
                    ABSRegion = cCommonMethods.Left(FixChart, 1) + " ";
                    volumeNumStr = cCommonMethods.SubString(FixChart, 1).Trim();
                }
                else
                {
                    ABSRegion = "  ";
                    volumeNumStr = FixChart;
                }

                // A 12-character number drops the prefix entirely, and an 11-character number
                // keeps only its first character; for example 'AB' followed by 11 digits becomes
                // 'A' followed by those digits.
                if (volumeNumStr.Length == 12)
                {
                    ABSRegion = "";
                }

                if (volumeNumStr.Length == 11)
                {
                    ABSRegion = cCommonMethods.Left(ABSRegion, 1);
                }

                // PadLeft only pads and never truncates. With a two-character prefix, '123'
                // becomes '000123', while longer numbers keep their length.
                volumeNumStr = volumeNumStr.PadLeft(8 - ABSRegion.Length, '0');

                for (int i = 0; i < volumeNumStr.Length; i++)
                {
                    // Each blank character becomes '0'. For example, 'A12 4' splits into 'A ' and
                    // '12 4', pads to '0012 4', and is stored as 'A 001204'.
                    if (cCommonMethods.SubString(volumeNumStr, i, 1).Trim().Length == 0)
                        testResult = testResult + "0";
                    else
                        testResult = testResult + cCommonMethods.SubString(volumeNumStr, i, 1);
                }

                testResult = ABSRegion + testResult;
            }
            // An empty field leaves testResult empty, so the field is written back as an empty
            // string.
            Module.Fields["FK2040108"].FieldElements[1][eFieldValueKey.System] = testResult;
        }

    }
}
