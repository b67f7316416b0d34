/*
 * Defines record-level edits, each a cEdit registered under an edit code such as "01 08 05". Every
 * Validate gets the DAD_EditMethodsBase for the record's fiscal year from DAD_EditMethodFactory
 * and forwards messages with field values read from the module. The shared methods therefore
 * report into the caller's messages collection. Most edits pass occurrence 1 of each field; a few
 * pass every occurrence of a repeating field, and several also pass a record setting read through
 * the RecordElement indexer. When the factory yields null, the null-conditional call skips the
 * edit and leaves messages as it was.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_CheckDateBatch : cEdit
    {
        public SDS_CheckDateBatch(IModule module, bool externalOccurrence) :
            base(module, "CheckDateBatchDAD", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Combines four values, all at occurrence 1: InstitutionNumber, IsFileCreate,
            // DischargeDate and BatchPeriod. A change to any of those fields can change this
            // edit's outcome.
            editMethods?.CheckDateBatch(
                messages,
                Module.Fields[FieldKeysSDS.InstitutionNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.IsFileCreate].FieldEdit(1),
                Module.Fields[FieldKeysSDS.DischargeDate].FieldEdit(1),
                Module.Fields[FieldKeysSDS.BatchPeriod].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_CoderNumber_01_08_05 : cEdit
    {
        public SDS_CoderNumber_01_08_05(IModule module, bool externalOccurrence) :
            base(module, "01 08 05", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Only occurrence 1 of CoderNumber is handed over; if the field holds more
            // occurrences, none of the others is passed.
            editMethods?.CoderNumber_01_08_05(messages, Module.Fields[FieldKeysSDS.CoderNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_ChartNumber_01_09_16 : cEdit
    {
        public SDS_ChartNumber_01_09_16(IModule module, bool externalOccurrence) :
            base(module, "01 09 16", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edits 01 09 16 and 01 09 05 both receive ChartNumber alone. They differ only in the
            // method called and the code they are registered under.
            editMethods?.ChartNumber_01_09_16(messages, Module.Fields[FieldKeysSDS.ChartNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_ChartNumber_01_09_05 : cEdit
    {
        public SDS_ChartNumber_01_09_05(IModule module, bool externalOccurrence) :
            base(module, "01 09 05", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same single input as 01 09 16, checked by a different method.
            editMethods?.ChartNumber_01_09_05(messages, Module.Fields[FieldKeysSDS.ChartNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_RegisterNumber_Stillbirth : cEdit
    {
        public SDS_RegisterNumber_Stillbirth(IModule module, bool externalOccurrence) :
            base(module, "RegisterNumber_Stillbirth", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Pairs RegisterNumber with EntryCode, so the method sees the EntryCode value together
            // with the number.
            editMethods?.RegisterNumber_Stillbirth(
                messages,
                Module.Fields[FieldKeysSDS.RegisterNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_RegisterNumber_01_10_06 : cEdit
    {
        public SDS_RegisterNumber_01_10_06(IModule module, bool externalOccurrence) :
            base(module, "01 10 06", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Receives RegisterNumber alone, unlike the stillbirth edit just above, which also
            // passes EntryCode.
            editMethods?.RegisterNumber_01_10_06(messages, Module.Fields[FieldKeysSDS.RegisterNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_SecondChartNumber_01_11_05 : cEdit
    {
        public SDS_SecondChartNumber_01_11_05(IModule module, bool externalOccurrence) :
            base(module, "01 11 05", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads SecondChartRegisterNumber, a separate field from ChartNumber and
            // RegisterNumber.
            editMethods?.SecondChartNumber_01_11_05(messages, Module.Fields[FieldKeysSDS.SecondChartRegisterNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_51 : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_51(IModule module, bool externalOccurrence) :
            base(module, "01 12 51", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes MaternalNewbornChartNumber together with the record's own ChartNumber, so the
            // method receives both numbers in one call.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_51(messages, Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1), Module.Fields[FieldKeysSDS.ChartNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_A(IModule module, bool externalOccurrence) :
            base(module, "01 12 16a", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The first value after messages is a record setting, not a field; it is read from
            // RecordElement with the key given here. The 01 12 16a and 01 12 05a edits send the
            // same four values to different methods.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_16_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_A(IModule module, bool externalOccurrence) :
            base(module, "01 12 05a", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Identical arguments to 01 12 16a; only the called method and the code "01 12 05a"
            // differ.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_05_A(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_B : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_B(IModule module, bool externalOccurrence) :
            base(module, "01 12 05b", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The only 01 12 edit that takes MaternalNewbornChartNumber alone, with no record
            // setting or other field.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_05_B(
                messages,
                Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_16_B(IModule module, bool externalOccurrence) :
            base(module, "01 12 16b", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // DiagnosisCode and DiagnosisType are passed as full occurrence lists, so the method
            // receives every diagnosis code and type, not only occurrence 1.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_16_B(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(), 
                Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
        #endregion
    }

    public class SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C : cEdit
    {
        public SDS_Maternal_Newborn_Chart_Register_Number_01_12_05_C(IModule module, bool externalOccurrence) :
            base(module, "01 12 05c", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The widest input of the 01 12 group: the setting, three single values and the two
            // diagnosis lists. AdmitCategory is read by no other edit in this group.
            editMethods?.Maternal_Newborn_Chart_Register_Number_01_12_05_C(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.MaternalNewbornChartNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1),
                Module.Fields[FieldKeysSDS.AdmitCategory].FieldEdit(1),
                Module.Fields[FieldKeysSDS.DiagnosisCode].FieldEdits(),
                Module.Fields[FieldKeysSDS.DiagnosisType].FieldEdits());
        }
        #endregion
    }

    public class SDS_TotalLengthOfStay_02_02_58 : cEdit
    {
        public SDS_TotalLengthOfStay_02_02_58(IModule module, bool externalOccurrence) :
            base(module, "02 02 58", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edits 02 02 58 and 02 02 59 receive identical inputs, the setting plus AdmissionDate
            // and DischargeDate. The two codes differ only in the rule each called method applies.
            editMethods?.TotalLengthOfStay_02_02_58(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.AdmissionDate].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.DischargeDate].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_TotalLengthOfStay_02_02_59 : cEdit
    {
        public SDS_TotalLengthOfStay_02_02_59(IModule module, bool externalOccurrence) :
            base(module, "02 02 59", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same arguments as 02 02 58, sent to the 59 method.
            editMethods?.TotalLengthOfStay_02_02_59(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.MosaiqSupportsFiscalYear],
                Module.Fields[FieldKeysSDS.AdmissionDate].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.DischargeDate].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_TransferDays_02_02_55 : cEdit
    {
        public SDS_TransferDays_02_02_55(IModule module, bool externalOccurrence) :
            base(module, "02 02 55", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Uses the TransferredDays record setting, not the one the length-of-stay edits read.
            // PatientServiceDays is passed as all its occurrences alongside the two single dates.
            editMethods?.TransferDays_02_02_55(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.TransferredDays],
                Module.Fields[FieldKeysSDS.PatientServiceDays].FieldEdits(), 
                Module.Fields[FieldKeysSDS.AdmissionDate].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.DischargeDate].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumber_03_01_16 : cEdit
    {
        public SDS_HealthCareNumber_03_01_16(IModule module, bool externalOccurrence) :
            base(module, "03 01 16", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edits 03 01 16 and 03 01 05c both take HealthCareNumber alone, each through its own
            // method.
            editMethods?.HealthCareNumber_03_01_16(messages, Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumber_03_01_05_A : cEdit
    {
        public SDS_HealthCareNumber_03_01_05_A(IModule module, bool externalOccurrence) :
            base(module, "03 01 05a", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Adds HCNProvince, so the method sees the number together with the province field.
            editMethods?.HealthCareNumber_03_01_05_A(
                messages,
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumber_03_01_05_B : cEdit
    {
        public SDS_HealthCareNumber_03_01_05_B(IModule module, bool externalOccurrence) :
            base(module, "03 01 05b", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Adds EntryCode instead of HCNProvince, the only difference in input from 03 01 05a.
            editMethods?.HealthCareNumber_03_01_05_B(
                messages,
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumber_03_01_05_C : cEdit
    {
        public SDS_HealthCareNumber_03_01_05_C(IModule module, bool externalOccurrence) :
            base(module, "03 01 05c", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same single input as 03 01 16, registered as "03 01 05c".
            editMethods?.HealthCareNumber_03_01_05_C(messages, Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumberNT_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberNT_03_01_52(IModule module, bool externalOccurrence) :
            base(module, "03 01 52NT", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The four 03 01 52 edits send identical arguments: the HCNCheckOn record setting plus
            // HealthCareNumber, HCNProvince and EntryCode. Only the code suffix and the called
            // method tell them apart.
            editMethods?.HealthCareNumberNT_03_01_52(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.HCNCheckOn],
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1), 
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumberPE_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberPE_03_01_52(IModule module, bool externalOccurrence) :
            base(module, "03 01 52PE", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same inputs as the NT edit, registered under "03 01 52PE".
            editMethods?.HealthCareNumberPE_03_01_52(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.HCNCheckOn],
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumberNL_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberNL_03_01_52(IModule module, bool externalOccurrence) :
            base(module, "03 01 52NL", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same inputs again, registered under "03 01 52NL" with its own method.
            editMethods?.HealthCareNumberNL_03_01_52(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.HCNCheckOn],
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

    public class SDS_HealthCareNumberQC_03_01_52 : cEdit
    {
        public SDS_HealthCareNumberQC_03_01_52(IModule module, bool externalOccurrence) :
            base(module, "03 01 52QC", externalOccurrence)
		{
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The last of the four, registered under "03 01 52QC"; a new variant would follow this
            // same pattern with its own code and method.
            editMethods?.HealthCareNumberQC_03_01_52(
                messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.HCNCheckOn],
                Module.Fields[FieldKeysSDS.HealthCareNumber].FieldEdit(1),
                Module.Fields[FieldKeysSDS.HCNProvince].FieldEdit(1),
                Module.Fields[FieldKeysSDS.EntryCode].FieldEdit(1));
        }
        #endregion
    }

}
