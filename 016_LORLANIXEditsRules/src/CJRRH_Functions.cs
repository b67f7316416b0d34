/*
 * Helper functions that copy, derive or default values on the module's record, each registered
 * under the string key passed to its base constructor. Most of them read or write element 1 of a
 * field whatever occurrence number they are given. The admit-date default is the exception and
 * indexes by occurrenceNumber. The surgery-date field FK40122 feeds the fiscal year, the record
 * and search dates, the admit default and the lookup copy into FK40022.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;

namespace LORLANIX.EditsRules
{
    public class CJRRH_SetModuleLink : cFunction
    {
        public CJRRH_SetModuleLink(IModule module) : base(module, "CJRRH_ModLink_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK40004"].FieldElements[1][eFieldValueKey.System] = "7014";
        }
    }

    /// <summary>
    /// Makes FK40005 mirror the displayed FK40121 value after each run, and an empty display value
    /// is copied through unchanged.
    /// </summary>
    public class CJRRH_SetHiddenChartNumber : cFunction
    {
        public CJRRH_SetHiddenChartNumber(IModule module) : base(module, "CJRRH_HiddenChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK40005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK40121"].FieldElements[1][eFieldValueKey.Display];
        }
    }

    /// <summary>
    /// Only the List value is emptied. The System value of FK40120 is left alone, so
    /// SetLookUpValues, which tests and reads that System value, still sees the institution code.
    /// </summary>
    public class CJRRH_SetInstitutionCareType : cFunction
    {
        public CJRRH_SetInstitutionCareType(IModule module) : base(module, "CJRRH_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK40120"].FieldElements[1][eFieldValueKey.List] = "";
        }
    }

    /// <summary>
    /// Unlike SetSearchDate, this makes no IsDate check first, so the display text of FK40122 goes
    /// to GetFiscalYear as it is.
    /// </summary>
    public class CJRRH_SetFiscalYear : cFunction
    {
        public CJRRH_SetFiscalYear(IModule module) : base(module, "CJRRH_FiscalYear") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.Display]);
        }
    }

    public class CJRRH_SetSearchDate : cFunction
    {
        public CJRRH_SetSearchDate(IModule module) : base(module, "CJRRH_SearchDate")
        {
            // Only this function in the file assigns Order. The others keep whatever their base
            // constructor leaves.
            this.Order = 10;
        }

        /// <summary>
        /// Each later valid date overrides the earlier one: today, then FK40020, then FK40122. With
        /// FK40020 valid and FK40122 empty, both values come from FK40020. With both valid, FK40122
        /// wins. With neither valid, both stay on today. The default text uses yyyy/MM/dd, while
        /// copied Display text keeps the field's own format.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // default to today's date
            this.Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");
            this.Module.ModuleElement.RecordElement.SearchDate = DateTime.Now;

            // encounter date
            if (cCommonMethods.IsDate(Module.Fields["FK40020"].FieldElements[1][eFieldValueKey.Display]))
            {
                this.Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK40020"].FieldElements[1][eFieldValueKey.Display];
                this.Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK40020"].FieldElements[1][eFieldValueKey.Display]);
            }

            // surgery date overrides the encounter date
            if (cCommonMethods.IsDate(Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.Display]))
            {
                this.Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.Display];
                this.Module.ModuleElement.RecordElement.SearchDate = cCommonMethods.ParseDateTime(Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.Display]);
            }
        }
    }

    public class CJRRH_DefaultDateTimeAdmit : cFunction
    {
        public CJRRH_DefaultDateTimeAdmit(IModule module) : base(module, "CJRRH_DefaultDateTimeAdmit") { }

        public override void Execute(int occurrenceNumber) { this.Execute(occurrenceNumber, eVerifyLevel.Load); }

        public override void Execute(int occurrenceNumber, eVerifyLevel verifyLevel)
        {
            // Full always applies the default. At any other level, occurrence 0 is excluded, and
            // an existing record also needs an Unknown user-saved status. For example, Load on
            // occurrence 1 of a New record runs, while Load on occurrence 1 of an existing record
            // with a known status is skipped. The single-argument overload always arrives here at
            // Load.
            if (verifyLevel == eVerifyLevel.Full || (occurrenceNumber > 0 && (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || Module.GetUserSaved() == eUserSavedStatus.Unknown)))
            {
                // Reads the System value at the given occurrence rather than element 1, and passes
                // an empty string as the second argument.
                Module.Fields.DefaultDateTimeAdmit(Module.Fields["FK40122"].FieldElements[occurrenceNumber][eFieldValueKey.System], "");
            }
        }
    }

    public class CJRRH_SetLookUpValues : cFunction
    {
        public CJRRH_SetLookUpValues(IModule module) : base(module, "CJRRH_SetLookUpValues") { }

        /// <summary>
        /// Both copies are conditional. When a test fails, the target keeps its previous value
        /// rather than being cleared.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // surgery date
            if (cCommonMethods.IsDate(Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK40022"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK40122"].FieldElements[1][eFieldValueKey.System];
            }

            // provincial case ID (need institution code first)
            if (Module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System].Length > 0)
            {
                // For an institution code "1234" the result is "1234: CJRR-H ", trailing space
                // included.
                Module.Fields["FK40023"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK40120"].FieldElements[1][eFieldValueKey.System] + ": CJRR-H ";
            }
        }
    }

    public class CJRRH_GenderSet : cFunction
    {
        public CJRRH_GenderSet(IModule module) : base(module, "CJRRH_Gender_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // Resetting to "O" first means no earlier gender survives a rerun. Only Display "1"
            // gives "M" and "2" gives "F". Anything else, including an empty value, stays "O".
            Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "O";

            if (Module.Fields["FK40118"].FieldElements[1][eFieldValueKey.Display] == "1") { Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "M"; return; }

            if (Module.Fields["FK40118"].FieldElements[1][eFieldValueKey.Display] == "2") { Module.ModuleElement.RecordElement[eRecordSettingKey.Gender] = "F"; return; }
        }
    }

    public class CJRRH_SetAcetabularComponentOccCount : cFunction
    {
        public CJRRH_SetAcetabularComponentOccCount(IModule module) : base(module, "CJRRH_SetAcetabularComponentOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            // Each count function passes its own group's keys in the pattern FK41x04, FK41x02,
            // FK41x08, and none of them forwards occurrenceNumber.
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK41204", "FK41202", "FK41208");
        }
    }

    public class CJRRH_SetAcetabularInsertOccCount : cFunction
    {
        public CJRRH_SetAcetabularInsertOccCount(IModule module) : base(module, "CJRRH_SetAcetabularInsertOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK41304", "FK41302", "FK41308");
        }
    }

    public class CJRRH_SetFemoralComponentOccCount : cFunction
    {
        public CJRRH_SetFemoralComponentOccCount(IModule module) : base(module, "CJRRH_SetFemoralComponentOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK41004", "FK41002", "FK41008");
        }
    }

    public class CJRRH_SetFemoralHeadOccCount : cFunction
    {
        public CJRRH_SetFemoralHeadOccCount(IModule module) : base(module, "CJRRH_SetFemoralHeadOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK41104", "FK41102", "FK41108");
        }
    }

    public class CJRRH_SetCementDetailOccCount : cFunction
    {
        public CJRRH_SetCementDetailOccCount(IModule module) : base(module, "CJRRH_SetCementDetailOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK41404", "FK41402", "FK41408");
        }
    }
}
