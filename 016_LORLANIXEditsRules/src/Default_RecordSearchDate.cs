/*
 * Stamps each record with a search date and derives its fiscal year from that date.
 * VALREFEN_SetSearchDate starts RecordDate at today's date and replaces it with the module's own
 * date field when that field holds a date. It then passes the module to
 * cCommonMethods.SetClinicSearchDate. VALREFEN_SetFiscalYear formats RecordElement.SearchDate and
 * hands it to cCommonMethods.GetFiscalYear.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Order 99 sets when this runs among the other functions. The search date it writes is read
    /// later by VALREFEN_SetFiscalYear.
    /// </summary>
    public class VALREFEN_SetSearchDate : cFunction
    {
        public VALREFEN_SetSearchDate(IModule module) : base(module, "VALREFEN_DischAdmit_SearchDate")
        {
            Order = 99;
        }

        public override void Execute(int occurrenceNumber)
        {
            // Today's date is the fallback: unlisted modules, and modules whose date field fails
            // cCommonMethods.IsDate, keep it. The '/' in the format is the current culture's date
            // separator.
            Module.ModuleElement.RecordElement.RecordDate = DateTime.Now.ToString("yyyy/MM/dd");
            switch (Module.ModuleElement.ModuleID)
            {
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Admit:
                    // The field's Validate value is copied as is, so RecordDate keeps the field's
                    // own date format rather than yyyy/MM/dd.
                    if (cCommonMethods.IsDate(Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.Validate]))
                        Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK100908"].FieldElements[1][eFieldValueKey.Validate];
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Disch:
                    if (cCommonMethods.IsDate(Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.Validate]))
                        Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK100905"].FieldElements[1][eFieldValueKey.Validate];
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Interim:
                    if (cCommonMethods.IsDate(Module.Fields["FK100926"].FieldElements[1][eFieldValueKey.Validate]))
                        Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK100926"].FieldElements[1][eFieldValueKey.Validate];
                    break;
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Follow:
                case LORLANIX.ClassInterfaces.eModuleID.CurrentVALREFEN_Post:
                    if (cCommonMethods.IsDate(Module.Fields["FK100919"].FieldElements[1][eFieldValueKey.Validate]))
                        Module.ModuleElement.RecordElement.RecordDate = Module.Fields["FK100919"].FieldElements[1][eFieldValueKey.Validate];
                    break;

            }
            // Called only after RecordDate is settled, so it sees either the field date or the
            // fallback.
            cCommonMethods.SetClinicSearchDate(Module);
        }

    }

    public class VALREFEN_SetFiscalYear : cFunction
    {
        public VALREFEN_SetFiscalYear(IModule module) : base(module, "VALREFEN_FiscalYear")
        { }

        public override void Execute(int occurrenceNumber)
        {
            // SearchDate is a DateTime here, turned back into a yyyy/MM/dd string for
            // GetFiscalYear.
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }

    }

}
