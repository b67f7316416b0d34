/*
 * Wires the validation checks for a group of record fields into a parent edits collection. The
 * fields are goals of care, return date, program type and dates, bed type, private pay and related
 * administrative fields. Each per-field method passes four things to EditFactoryHelpers.Subscribe:
 * the class's module field, the parent it was given, a rule key string, and a lambda that selects
 * one check method. Every call uses Irrs_LTC_Edit and IRRS_LTC_EditMethodsBase as its type
 * arguments. The methods share no state beyond module and return nothing. Several check methods
 * are subscribed under more than one field, so changing one of them touches each field that lists
 * it.
 */
using System;
using LORLANIX.ClassInterfaces;

// ReSharper disable once CheckNamespace
namespace LORLANIX.EditsRules;

public partial class Irrs_LTC_EditsFactory : IEditsFactory
{
    /// <summary>
    /// Registers four checks on the primary goals-of-care field: a maximum-length check and the
    /// numbered rules 0382, 0405 and 0408. Each key ends in the A10 suffix that also appears in its
    /// selected method name.
    /// </summary>
    private void GoalsOfCarePrimary(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_A10", edits => edits.GoalsOfCarePrimary_A10_Length);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A10", edits => edits.GoalsOfCarePrimary_A10_0382);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A10", edits => edits.GoalsOfCarePrimary_A10_0405);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_A10", edits => edits.GoalsOfCarePrimary_A10_0408);

    }

    /// <summary>
    /// Mirrors GoalsOfCarePrimary for the expressed-goals text field. It registers the same length
    /// check and rules 0382, 0405 and 0408, but under keys and methods with the A10a suffix, so the
    /// two fields are registered under distinct keys.
    /// </summary>
    private void ExpressedGoalsOfCare_Text(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_A10a", edits => edits.ExpressedGoalsOfCare_Text_A10a_Length);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A10a", edits => edits.ExpressedGoalsOfCare_Text_A10a_0382);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A10a", edits => edits.ExpressedGoalsOfCare_Text_A10a_0405);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_A10a", edits => edits.ExpressedGoalsOfCare_Text_A10a_0408);

    }

    /// <summary>
    /// Registers the return-date checks: the A12 date-format, LORLANIX date and numbered rules,
    /// plus the discharge and tracking return assessment-link checks. It also subscribes rules
    /// whose methods are named for the reference date, program start date and birthdate, so those
    /// cross-field rules are registered under this field too.
    /// </summary>
    private void ReturnDate(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_RT", edits => edits.DischargeReturnAssessmentLink);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_RT", edits => edits.TrackingReturnAssessmentLink);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidDate_A12", edits => edits.ReturnDate_A12_InvalidDate);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "LORLANIX_Date_A12", edits => edits.ReturnDate_A12_LORLANIX_Date);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0003_A12", edits => edits.ReturnDate_A12_0003);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0149", edits => edits.ReturnDate_A12_0149);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0339_A12", edits => edits.ReturnDate_A12_0339);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0033", edits => edits.AssessRefDate_A9_0033);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0062_A12", edits => edits.ReturnDate_A12_0062);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0069_A12", edits => edits.ReturnDate_A12_0069);
        // The same key and method are subscribed again in ProgramStartDate, so rule 0247 is listed
        // under both the return date and the program start date.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0247", edits => edits.ProgramStartDate_AD4b_0247);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0009", edits => edits.Birthdate_A3_0009);
        // FHIR-PER-002 is the return-date member of the FHIR-PER series; 003 and 004 are
        // registered under the program dates below.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-002", edits => edits.Fhir_PER_002_ReturnDate_cihiB2);
    }

    private void SensitivityLevel(IEdits parent)
    {
    }

    private void UniversalEpisodeIdentifier(IEdits parent)
    {
    }

    private void RegisterNumber(IEdits parent)
    {
    }

    private void EncounterNumber(IEdits parent)
    {
    }

    private void HospitalAccountRecord(IEdits parent)
    {
    }

    private void SecondChartRegisterNumber(IEdits parent)
    {
    }

    private void AttendingPhysician(IEdits parent)
    {
    }

    private void ReferringProvider(IEdits parent)
    {
    }

    private void VisitNurseArea(IEdits parent)
    {
    }

    private void InterfaceDate(IEdits parent)
    {
    }

    private void InterfaceTime(IEdits parent)
    {
    }

    private void InterfaceCoder(IEdits parent)
    {
    }

    /// <summary>
    /// Registers one valid-values check on the private pay flag (AD1). No length or numbered rules
    /// are subscribed for it.
    /// </summary>
    private void PrivatePayFlag(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_AD1", edits => edits.PrivatePayFlag_AD1_ValidValues);
    }

    /// <summary>
    /// Bed type gets a length check and a LORLANIX-keyed valid-values check, both on AD2.
    /// </summary>
    private void BedType(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_AD2", edits => edits.BedType_AD2_Length);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "LORLANIX_AD2", edits => edits.BedType_AD2_ValidValues);
    }

    private void Unit_MisFuncCentreCode(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_AD3", edits => edits.Unit_MisFuncCentreCode_AD3_ValidValues);
    }

    /// <summary>
    /// Registers the program-type checks: a length check, rule 0001, and rules 0226 and 0381.
    /// ProgramStartDate also subscribes 0226 and 0381, so both fields list them.
    /// </summary>
    private void ProgramType(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_AD4a", edits => edits.ProgramType_AD4a_Length);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0001_AD4a", edits => edits.ProgramType_AD4a_0001);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0226", edits => edits.ProgramType_AD4a_0226);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0381", edits => edits.ProgramType_AD4a_0381);
    }

    /// <summary>
    /// Registers the program start date checks: the format and LORLANIX date checks, rule 0003,
    /// rule 0247 (also under ReturnDate) and FHIR-PER-003.
    /// </summary>
    private void ProgramStartDate(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidDate_AD4b", edits => edits.ProgramStartDate_AD4b_InvalidDate);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "LORLANIX_Date_AD4b", edits => edits.ProgramTypeStartDate_AD4b_LORLANIX_Date);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0003_AD4b", edits => edits.ProgramTypeStartDate_AD4b_0003);
        // Selects the same method as the IRRS_0226 subscription in ProgramType, but under the key
        // IRRS_0226_AD4a, so the two registrations of that method carry different keys.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0226_AD4a", edits => edits.ProgramType_AD4a_0226);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0247", edits => edits.ProgramStartDate_AD4b_0247);
        // Uses the same key and method as in ProgramType, so rule 0381 is subscribed for both the
        // program type and its start date.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0381", edits => edits.ProgramType_AD4a_0381);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-003", edits => edits.Fhir_Per_003_ProgramStartDate_cihiAD4b);

    }

    /// <summary>
    /// Registers the program end date checks: the format check, rule 0003 for AD4c, rule 0248, and
    /// both FHIR-PER-003 and FHIR-PER-004. The FHIR-PER-003 line repeats the ProgramStartDate
    /// subscription with the same key and method.
    /// </summary>
    private void ProgramEndDate(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidDate_AD4c", edits => edits.ProgramTypeEndDate_AD4c_InvalidDate);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0003_AD4c", edits => edits.ProgramTypeEndDate_AD4c_0003);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0248", edits => edits.ProgramTypeEndDate_AD4c_0248);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-003", edits => edits.Fhir_Per_003_ProgramStartDate_cihiAD4b);
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-004", edits => edits.Fhir_Per_004_ProgramEndDate_cihiAD4c);

    }

    /// <summary>
    /// Registers a single valid-values check on the B1 field; the key's wording lists the codes 0,
    /// 1, 2 or 8.
    /// </summary>
    private void ControlOverMoveToLTC(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "Zero_One_Two_or_Eight_B1", edits => edits.ControlOverMoveToLTC_B1_ValidValues);
    }
}
