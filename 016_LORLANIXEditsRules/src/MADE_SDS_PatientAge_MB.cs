/*
 * Runs edit AGE MB with the fiscal year as an integer plus fields FK20109 and FK20302 read with
 * FieldEdit(1), through the edit-method set for that same fiscal year.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PatientAge_MB : cEdit
    {
        public MADE_SDS_PatientAge_MB(IModule module, bool externalOccurrence) : base(module, "AGE MB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The fiscal year is turned into text and parsed back with
            // cCommonMethods.ParseInteger, so the method receives an int whatever type FiscalYear
            // has; that value also picks the method set.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
            PatientAge_MB(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement.FiscalYear.ToString()),
                                    Module.Fields["FK20109"].FieldEdit(1),
                                    Module.Fields["FK20302"].FieldEdit(1));
        }
    }
}
