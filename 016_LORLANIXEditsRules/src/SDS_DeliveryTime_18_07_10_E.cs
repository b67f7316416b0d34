/*
 * Runs edit check "18 07 10e", which reads the same FK21909 field edit and mother's medical record
 * number as "18 07 10d". It sends them to a separate method chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Data.Common;


namespace LORLANIX.EditsRules;
/// <summary>
/// SDS Edit Check - #18  07 10 E
/// </summary>
public class SDS_DeliveryTime_18_07_10_E : cEdit
{
    /// <summary>
    /// "18 07 10e" is given to the base class as the code for this check.
    /// </summary>
    public SDS_DeliveryTime_18_07_10_E(IModule module, bool externalOccurrence) : base(module, "18 07 10e", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // Nothing is validated if there is no method object for the fiscal year. Otherwise the
        // messages, the record number and the FK21909 field edit are passed in that order.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DeliveryTime_18_07_10_E(
        messages,
        Module.ModuleElement.RecordElement[eRecordSettingKey.MothersMedicalRecordNumber],
        Module.Fields["FK21909"].FieldEdit());
    }
}
