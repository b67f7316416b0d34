using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // CJRRH (hip) edit classes that the CJRRH_*_Edits sets include but that exist nowhere in the repository. Written after their
    // CJRRK (knee) siblings of the same name (same label, same shared CJRR_EditMethods rule), with the CJRRK field keys replaced by
    // the CJRRH ones holding the same field (FieldKeysCJRRH/FieldKeysCJRRK in 007: FK50nnn <-> FK40nnn, FK51nnn <-> FK41nnn).
    // TypeOfPrimaryProcedure_J..O have no knee sibling: they call the hip rules TypeOfPrimaryProcedure_20_11..20_16 of
    // Cjrr_EditMethodsBase (parameters femoral component / femoral head / acetabular component / femoral component / acetabular
    // insert / acetabular component manufacturer), on the component fields whose *_Edits sets include them (FK41004/41104/41204/41304),
    // as the knee classes D..I call 20_5..20_10.
    public class CJRRH_AuthorityIssuingHCN_A : cEdit
    {
        public CJRRH_AuthorityIssuingHCN_A(IModule module, bool externalOccurrence) : base(module, "10a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AuthorityIssuingHCN_10_2(messages, Module.Fields["FK40114"].FieldEdit());
        }
    }
    public class CJRRH_AuthorityIssuingHCN_B : cEdit
    {
        public CJRRH_AuthorityIssuingHCN_B(IModule module, bool externalOccurrence) : base(module, "10b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AuthorityIssuingHCN_10_1(messages, Module.Fields["FK40114"].FieldEdit());
        }
    }
    public class CJRRH_ChartNumber_A : cEdit
    {
        public CJRRH_ChartNumber_A(IModule module, bool externalOccurrence) : base(module, "16a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_1(messages, Module.Fields["FK40121"].FieldEdit());
        }
    }
    public class CJRRH_ChartNumber_B : cEdit
    {
        public CJRRH_ChartNumber_B(IModule module, bool externalOccurrence) : base(module, "16b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_2(messages, Module.Fields["FK40121"].FieldEdit());
        }
    }
    public class CJRRH_ChartNumber_C : cEdit
    {
        public CJRRH_ChartNumber_C(IModule module, bool externalOccurrence) : base(module, "16c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ChartNumber_16_3(messages, Module.Fields["FK40121"].FieldEdit());
        }
    }
    public class CJRRH_DiagnosisGrouping_A : cEdit
    {
        public CJRRH_DiagnosisGrouping_A(IModule module, bool externalOccurrence) : base(module, "21a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_1(messages, Module.Fields["FK40126"].FieldEdit(), Module.Fields["FK40102"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_DiagnosisGrouping_B : cEdit
    {
        public CJRRH_DiagnosisGrouping_B(IModule module, bool externalOccurrence) : base(module, "21b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_2(messages, Module.Fields["FK40126"].FieldEdit(), Module.Fields["FK40102"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_DiagnosisGrouping_C : cEdit
    {
        public CJRRH_DiagnosisGrouping_C(IModule module, bool externalOccurrence) : base(module, "21c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_3(messages, Module.Fields["FK40126"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_DiagnosisGrouping_D : cEdit
    {
        public CJRRH_DiagnosisGrouping_D(IModule module, bool externalOccurrence) : base(module, "21d", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DiagnosisGrouping_21_4(messages, Module.Fields["FK40126"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_Gender_A : cEdit
    {
        public CJRRH_Gender_A(IModule module, bool externalOccurrence) : base(module, "13a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_13_1(messages, Module.Fields["FK40118"].FieldEdit());
        }
    }
    public class CJRRH_Gender_B : cEdit
    {
        public CJRRH_Gender_B(IModule module, bool externalOccurrence) : base(module, "13b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.Gender_13_2(messages, Module.Fields["FK40118"].FieldEdit());
        }
    }
    public class CJRRH_HealthCardNumber_A : cEdit
    {
        public CJRRH_HealthCardNumber_A(IModule module, bool externalOccurrence) : base(module, "11a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_1(messages, Module.Fields["FK40115"].FieldEdit(), Module.Fields["FK40114"].FieldEdit());
        }
    }
    public class CJRRH_HealthCardNumber_B : cEdit
    {
        public CJRRH_HealthCardNumber_B(IModule module, bool externalOccurrence) : base(module, "11b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_2(messages, Module.Fields["FK40115"].FieldEdit());
        }
    }
    public class CJRRH_HealthCardNumber_C : cEdit
    {
        public CJRRH_HealthCardNumber_C(IModule module, bool externalOccurrence) : base(module, "11c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_3(messages, Module.Fields["FK40115"].FieldEdit(), Module.Fields["FK40114"].FieldEdit());
        }
    }
    public class CJRRH_HealthCardNumber_D : cEdit
    {
        public CJRRH_HealthCardNumber_D(IModule module, bool externalOccurrence) : base(module, "11d", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HealthCardNumber_11_4(messages, Module.Fields["FK40115"].FieldEdit(), Module.Fields["FK40114"].FieldEdit());
        }
    }
    public class CJRRH_HospitalInstitutionNumber_A : cEdit
    {
        public CJRRH_HospitalInstitutionNumber_A(IModule module, bool externalOccurrence) : base(module, "15a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalInstitutionNumber_15_1(messages, Module.Fields["FK40120"].FieldEdit());
        }
    }
    public class CJRRH_HospitalProvince_A : cEdit
    {
        public CJRRH_HospitalProvince_A(IModule module, bool externalOccurrence) : base(module, "4a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalProvince_4_1(messages, Module.Fields["FK40104"].FieldEdit(1));
        }
    }
    public class CJRRH_HospitalProvince_B : cEdit
    {
        public CJRRH_HospitalProvince_B(IModule module, bool externalOccurrence) : base(module, "4b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.HospitalProvince_4_2(messages, Module.Fields["FK40104"].FieldEdit(1));
        }
    }
    public class CJRRH_PatientBirthDate_A : cEdit
    {
        public CJRRH_PatientBirthDate_A(IModule module, bool externalOccurrence) : base(module, "12a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate_12_1(messages, Module.Fields["FK40117"].FieldEdit());
        }
    }
    public class CJRRH_PatientBirthDate_B : cEdit
    {
        public CJRRH_PatientBirthDate_B(IModule module, bool externalOccurrence) : base(module, "12b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientBirthDate_12_3(messages, Module.Fields["FK40117"].FieldEdit(), Module.Fields["FK40122"].FieldEdit());
        }
    }
    public class CJRRH_PatientFirstName_A : cEdit
    {
        public CJRRH_PatientFirstName_A(IModule module, bool externalOccurrence) : base(module, "8a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_1(messages, Module.Fields["FK40110"].FieldEdit());
        }
    }
    public class CJRRH_PatientFirstName_B : cEdit
    {
        public CJRRH_PatientFirstName_B(IModule module, bool externalOccurrence) : base(module, "8b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_2(messages, Module.Fields["FK40110"].FieldEdit());
        }
    }
    public class CJRRH_PatientFirstName_C : cEdit
    {
        public CJRRH_PatientFirstName_C(IModule module, bool externalOccurrence) : base(module, "8c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientFirstName_8_3(messages, Module.Fields["FK40110"].FieldEdit());
        }
    }
    public class CJRRH_PatientLastName_A : cEdit
    {
        public CJRRH_PatientLastName_A(IModule module, bool externalOccurrence) : base(module, "9a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_1(messages, Module.Fields["FK40112"].FieldEdit());
        }
    }
    public class CJRRH_PatientLastName_B : cEdit
    {
        public CJRRH_PatientLastName_B(IModule module, bool externalOccurrence) : base(module, "9b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_2(messages, Module.Fields["FK40112"].FieldEdit());
        }
    }
    public class CJRRH_PatientLastName_C : cEdit
    {
        public CJRRH_PatientLastName_C(IModule module, bool externalOccurrence) : base(module, "9c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientLastName_9_3(messages, Module.Fields["FK40112"].FieldEdit());
        }
    }
    public class CJRRH_PatientPostalCode_A : cEdit
    {
        public CJRRH_PatientPostalCode_A(IModule module, bool externalOccurrence) : base(module, "14a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_2(messages, Module.Fields["FK40119"].FieldEdit());
        }
    }
    public class CJRRH_PatientPostalCode_B : cEdit
    {
        public CJRRH_PatientPostalCode_B(IModule module, bool externalOccurrence) : base(module, "14b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_1(messages, Module.Fields["FK40119"].FieldEdit());
        }
    }
    public class CJRRH_PatientPostalCode_C : cEdit
    {
        public CJRRH_PatientPostalCode_C(IModule module, bool externalOccurrence) : base(module, "14c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_3(messages, Module.Fields["FK40119"].FieldEdit());
        }
    }
    public class CJRRH_PatientPostalCode_D : cEdit
    {
        public CJRRH_PatientPostalCode_D(IModule module, bool externalOccurrence) : base(module, "14d", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PatientPostalCode_14_4(messages, Module.Fields["FK40119"].FieldEdit());
        }
    }
    public class CJRRH_ReasonForRevision_A : cEdit
    {
        public CJRRH_ReasonForRevision_A(IModule module, bool externalOccurrence) : base(module, "22a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_1(messages, Module.Fields["FK40127"].FieldEdit(), Module.Fields["FK40102"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_ReasonForRevision_B : cEdit
    {
        public CJRRH_ReasonForRevision_B(IModule module, bool externalOccurrence) : base(module, "22b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_2(messages, Module.Fields["FK40127"].FieldEdit(), Module.Fields["FK40102"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_ReasonForRevision_C : cEdit
    {
        public CJRRH_ReasonForRevision_C(IModule module, bool externalOccurrence) : base(module, "22c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ReasonForRevision_22_3(messages, Module.Fields["FK40127"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_RecordID_A : cEdit
    {
        public CJRRH_RecordID_A(IModule module, bool externalOccurrence) : base(module, "1a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_1(messages, Module.Fields["FK40001"].FieldEdit(1));
        }
    }
    public class CJRRH_RecordID_B : cEdit
    {
        public CJRRH_RecordID_B(IModule module, bool externalOccurrence) : base(module, "1b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_2(messages, Module.Fields["FK40001"].FieldEdit(1));
        }
    }
    public class CJRRH_RecordID_C : cEdit
    {
        public CJRRH_RecordID_C(IModule module, bool externalOccurrence) : base(module, "1c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordID_1_3(messages, Module.Fields["FK40001"].FieldEdit(1));
        }
    }
    public class CJRRH_RecordType_A : cEdit
    {
        public CJRRH_RecordType_A(IModule module, bool externalOccurrence) : base(module, "2a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordType_2_1(messages, Module.Fields["FK40102"].FieldEdit(1));
        }
    }
    public class CJRRH_RecordType_B : cEdit
    {
        public CJRRH_RecordType_B(IModule module, bool externalOccurrence) : base(module, "2b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.RecordType_2_2(messages, Module.Fields["FK40102"].FieldEdit(1));
        }
    }
    public class CJRRH_SideLocation_A : cEdit
    {
        public CJRRH_SideLocation_A(IModule module, bool externalOccurrence) : base(module, "18a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation_18_1(messages, Module.Fields["FK40123"].FieldEdit());
        }
    }
    public class CJRRH_SideLocation_B : cEdit
    {
        public CJRRH_SideLocation_B(IModule module, bool externalOccurrence) : base(module, "18b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SideLocation_18_2(messages, Module.Fields["FK40123"].FieldEdit());
        }
    }
    public class CJRRH_SubmissionType_A : cEdit
    {
        public CJRRH_SubmissionType_A(IModule module, bool externalOccurrence) : base(module, "5a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SubmissionType_5_1(messages, Module.Fields["FK40105"].FieldEdit(1));
        }
    }
    public class CJRRH_SubmissionType_B : cEdit
    {
        public CJRRH_SubmissionType_B(IModule module, bool externalOccurrence) : base(module, "5b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SubmissionType_5_2(messages, Module.Fields["FK40105"].FieldEdit(1));
        }
    }
    public class CJRRH_SurgeonID_A : cEdit
    {
        public CJRRH_SurgeonID_A(IModule module, bool externalOccurrence) : base(module, "6a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonID_6_1(messages, Module.Fields["FK40107"].FieldEdit(1));
        }
    }
    public class CJRRH_SurgeonLastName_A : cEdit
    {
        public CJRRH_SurgeonLastName_A(IModule module, bool externalOccurrence) : base(module, "7a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeonLastName_7_2(messages, Module.Fields["FK40109"].FieldEdit());
        }
    }
    public class CJRRH_SurgeryDate_A : cEdit
    {
        public CJRRH_SurgeryDate_A(IModule module, bool externalOccurrence) : base(module, "17a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate_17_1(messages, Module.Fields["FK40122"].FieldEdit());
        }
    }
    public class CJRRH_SurgeryDate_B : cEdit
    {
        public CJRRH_SurgeryDate_B(IModule module, bool externalOccurrence) : base(module, "17b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SurgeryDate_17_3(messages, Module.Fields["FK40122"].FieldEdit(), Module.Fields["FK40103"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_A : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_A(IModule module, bool externalOccurrence) : base(module, "20a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_1(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_B : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_B(IModule module, bool externalOccurrence) : base(module, "20b", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_3(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK40102"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_C : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_C(IModule module, bool externalOccurrence) : base(module, "20c", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_4(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK40102"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfReplacement_A : cEdit
    {
        public CJRRH_TypeOfReplacement_A(IModule module, bool externalOccurrence) : base(module, "19a", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfReplacement_19_1(messages, Module.Fields["FK40124"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_J : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_J(IModule module, bool externalOccurrence) : base(module, "20j", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_11(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41004"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_K : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_K(IModule module, bool externalOccurrence) : base(module, "20k", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_12(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41104"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_L : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_L(IModule module, bool externalOccurrence) : base(module, "20l", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_13(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41204"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_M : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_M(IModule module, bool externalOccurrence) : base(module, "20m", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_14(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41004"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_N : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_N(IModule module, bool externalOccurrence) : base(module, "20n", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_15(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41304"].FieldEdit());
        }
    }
    public class CJRRH_TypeOfPrimaryProcedure_O : cEdit
    {
        public CJRRH_TypeOfPrimaryProcedure_O(IModule module, bool externalOccurrence) : base(module, "20o", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.TypeOfPrimaryProcedure_20_16(messages, Module.Fields["FK40125"].FieldEdit(), Module.Fields["FK41204"].FieldEdit());
        }
    }

    // CJRRH functions that CJRRH_Common_FunctionsFactory.cs includes but that exist nowhere (their CJRRK siblings are no-ops too:
    // CJRRK_FunctionsMissing.cs). Same decision: no-ops, lead to confirm.
    public class CJRRH_FormatFixChartNumber : cFunction
    {
        public CJRRH_FormatFixChartNumber(IModule module) : base(module, "CJRRH_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CJRRH_SetProvinceCode : cFunction
    {
        public CJRRH_SetProvinceCode(IModule module) : base(module, "CJRRH_SetProvinceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
}
