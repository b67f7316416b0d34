/*
 * Runs edit "AGE MB" by passing the header transmit quarter, as an integer, and FieldEdit(1) of
 * FK10109 and FK10302 to the fiscal-year edit-method object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD edit for C# EditsRules 2020
    /// </summary>
    public class MADE_DAD_PatientAge_MB : cEdit
    {
        public MADE_DAD_PatientAge_MB(IModule module, bool externalOccurrence = false) : base(module, "AGE MB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The HeaderTransmitQuarter setting is converted with cCommonMethods.ParseInteger
            // before the call; since ?. guards the call, none of this runs when the factory
            // returns null.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PatientAge_MB(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.HeaderTransmitQuarter]), Module.Fields["FK10109"].FieldEdit(1), Module.Fields["FK10302"].FieldEdit(1));
        }
    }
}
