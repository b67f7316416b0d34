/*
 * Decides, field by field, whether the blood transfusion, reproductive care and project data
 * entries of a record are enabled and whether they carry a CIHIError status, returning one
 * cStateResult keyed by a field code and an occurrence. Blood product detail fields follow the Y
 * value of their parent product field. Reproductive care fields follow the record's
 * ReproductiveCare setting, and several of them are switched off when field FK30108 holds M.
 * Project data fields are checked per occurrence: public entry points pick one occurrence or all
 * of them and add each result to a shared IStateResults. Private helpers behind those entry points
 * run the generic CheckProjectDataField and then apply project-number overrides.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class NACRS_StateMethods2013 : NACRS_StateMethodsBase
{
    // Obsolete functions
    public override IStateResult NACRS_InterventionOccurrenceCount() => null!;
    public override IStateResult NACRS_InterventionCodeDescription() => null!;

    /// <summary>
    /// Only a record with eModuleID.None outside AB and BC gets a CIHIError on FK30902. Every other
    /// combination returns the field enabled with no status, so this method never disables the
    /// field.
    /// </summary>
    public override IStateResult NACRS_TransfusionIndicator(eModuleID moduleID, string provinceCode, string ambulatoryModuleLevel)
    {
        if (moduleID == eModuleID.None)
        {
            // With no module set, AB and BC are exempt from the error. For example, province "ON"
            // with eModuleID.None falls through to the CIHIError result below.
            if (provinceCode is "AB" or "BC")
            {
                return new cStateResult("FK30902", 1, eFieldEnabled.Enable, eFieldStatus.None);
            }

            return new cStateResult("FK30902", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
        }

        return new cStateResult("FK30902", 1, eFieldEnabled.Enable, eFieldStatus.None);
    }

    /// <summary>
    /// Each parent product field gets its state from CheckBloodFields under its own field code.
    /// That parent's value then drives the Typed, Units and CrossMatched fields that follow it.
    /// </summary>
    public override IStateResult NACRS_RedBloodCells(IModule module) => CheckBloodFields("FK30903", module);
    /// <summary>
    /// The value is upper-cased before the comparison, so "y" and "Y" both enable FK30904. Any
    /// other value, blank included, disables the field and passes the extra true argument that
    /// every disabled result in this class passes, apart from the project-number overrides.
    /// </summary>
    public override IStateResult NACRS_RedBloodCellsTyped(IFieldEdit redCell) => redCell.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30904", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30904", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_RedBloodCellsUnits(eModuleID moduleID, IFieldEdit redCell) => redCell.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30905", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30905", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_RedBloodCellsCrossMatched(IFieldEdit redCell) => redCell.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30906", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30906", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    /// <summary>
    /// Platelets follow the same pattern as red cells: FK30907 comes from CheckBloodFields, and
    /// FK30908 to FK30910 stay enabled only while the platelets value is Y, in either case.
    /// </summary>
    public override IStateResult NACRS_Platelets(IModule module) => CheckBloodFields("FK30907", module);
    public override IStateResult NACRS_PlateletsTyped(IFieldEdit platelets) => platelets.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30908", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30908", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_PlateletsUnits(eModuleID moduleID, IFieldEdit platelets) => platelets.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30909", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30909", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_PlateletsCrossMatched(IFieldEdit platelets) => platelets.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30910", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30910", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    /// <summary>
    /// Plasma repeats the pattern with FK30911 as the parent field and FK30912 to FK30914 as its
    /// details.
    /// </summary>
    public override IStateResult NACRS_Plasma(IModule module) => CheckBloodFields("FK30911", module);
    public override IStateResult NACRS_PlasmaTyped(IFieldEdit plasma) => plasma.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30912", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30912", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_PlasmaUnits(eModuleID moduleID, IFieldEdit plasma) => plasma.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30913", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30913", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_PlasmaCrossMatched(IFieldEdit plasma) => plasma.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30914", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30914", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    /// <summary>
    /// Albumin repeats the pattern with FK30915 as the parent field and FK30916 to FK30918 as its
    /// details.
    /// </summary>
    public override IStateResult NACRS_Albumin(IModule module) => CheckBloodFields("FK30915", module);
    public override IStateResult NACRS_AlbuminTyped(IFieldEdit albumin) => albumin.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30916", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30916", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_AlbuminUnits(eModuleID moduleID, IFieldEdit albumin) => albumin.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30917", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30917", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_AlbuminCrossMatched(IFieldEdit albumin) => albumin.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30918", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30918", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    /// <summary>
    /// Other blood products repeat the pattern with FK30919 as the parent field and FK30920 to
    /// FK30922 as its details.
    /// </summary>
    public override IStateResult NACRS_OtherBloodProducts(IModule module) => CheckBloodFields("FK30919", module);
    public override IStateResult NACRS_OtherBloodTyped(IFieldEdit otherBlood) => otherBlood.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30920", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30920", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_OtherBloodUnits(eModuleID moduleID, IFieldEdit otherBlood) => otherBlood.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30921", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30921", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    public override IStateResult NACRS_OtherBloodCrossMatched(IFieldEdit otherBlood) => otherBlood.ValidateValue.ToUpper() == "Y" ? new cStateResult("FK30922", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK30922", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    /// <summary>
    /// FK30923 is disabled unless the transfusion indicator is Y. Once the field is enabled, it
    /// carries a CIHIError in every province except AB, QC and BC.
    /// </summary>
    public override IStateResult NACRS_AutologousTransfusion(eModuleID moduleID, string provinceCode, IFieldEdit transfusionIndicator)
    {
        // A blank or "N" indicator disables the field before the province is looked at, so the
        // province code only matters when the indicator is Y.
        if (transfusionIndicator.ValidateValue.ToUpper() != "Y")
        {
            return new cStateResult("FK30923", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        // Error / Blocking if done.
        if (provinceCode is not ("AB" or "QC" or "BC") && transfusionIndicator.ValidateValue.ToUpper() == "Y")
        {
            // For example, a Y indicator in "ON" lands here, while the same indicator in "QC"
            // reaches the plain enabled result below.
            return new cStateResult("FK30923", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
        }

        return new cStateResult("FK30923", 1, eFieldEnabled.Enable, eFieldStatus.None);
    }

    /// <summary>
    /// Maps the ReproductiveCare setting, read from the record element, to the state of FK31002.
    /// "1" enables the field with CIHIError, "2" enables it with no status, and any other setting,
    /// such as "0" or blank, disables it.
    /// </summary>
    public override IStateResult NACRS_NumberPreviousTermDeliveries(IModule module) => module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] switch
    {
        "1" => new cStateResult("FK31002", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError),
        "2" => new cStateResult("FK31002", 1, eFieldEnabled.Enable, eFieldStatus.None),
        _ => new cStateResult("FK31002", 1, eFieldEnabled.Disable, eFieldStatus.None, true)
    };

    /// <summary>
    /// This is the same three-way switch on ReproductiveCare, applied to FK31003.
    /// </summary>
    public override IStateResult NACRS_NumberPreviousPreTermDeliveries(IModule module) => module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] switch
    {
        "1" => new cStateResult("FK31003", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError),
        "2" => new cStateResult("FK31003", 1, eFieldEnabled.Enable, eFieldStatus.None),
        _ => new cStateResult("FK31003", 1, eFieldEnabled.Disable, eFieldStatus.None, true)
    };

    /// <summary>
    /// This is the same three-way switch on ReproductiveCare, applied to FK31004.
    /// </summary>
    public override IStateResult NACRS_NumberPreviousSpontaneousAbortions(IModule module) => module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] switch
    {
        "1" => new cStateResult("FK31004", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError),
        "2" => new cStateResult("FK31004", 1, eFieldEnabled.Enable, eFieldStatus.None),
        _ => new cStateResult("FK31004", 1, eFieldEnabled.Disable, eFieldStatus.None, true)
    };

    /// <summary>
    /// This is the same three-way switch on ReproductiveCare, applied to FK31005.
    /// </summary>
    public override IStateResult NACRS_NumberPreviousTherapeuticAbortions(IModule module) => module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] switch
    {
        "1" => new cStateResult("FK31005", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError),
        "2" => new cStateResult("FK31005", 1, eFieldEnabled.Enable, eFieldStatus.None),
        _ => new cStateResult("FK31005", 1, eFieldEnabled.Disable, eFieldStatus.None, true)
    };

    /// <summary>
    /// This is the same three-way switch on ReproductiveCare, applied to FK31007, the gestational
    /// age that NACRS_DateLastMenses reads.
    /// </summary>
    public override IStateResult NACRS_GestationalAge(IModule module) => module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] switch
    {
        "1" => new cStateResult("FK31007", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError),
        "2" => new cStateResult("FK31007", 1, eFieldEnabled.Enable, eFieldStatus.None),
        _ => new cStateResult("FK31007", 1, eFieldEnabled.Disable, eFieldStatus.None, true)
    };

    // NACRS_DateLastMenses() applies only when the gestational age (FK31007) is 99.
    public override IStateResult NACRS_DateLastMenses(IModule module)
    {
        // Both inputs must agree. The setting picks an error or no status, and occurrence 1 of
        // FK31007 must equal the string "99" exactly, with no trimming or numeric parsing.
        var reproductiveCare = module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare];
        var gestationalAge = module.GetFieldElement("FK31007", 1);

        // Setting "1" with an age of "99" gives an error. Setting "1" with an age of "38" skips
        // both branches and reaches the disabled result at the end.
        if (reproductiveCare == "1" && gestationalAge.ValidateValue == "99")
        {
            return new cStateResult("FK31010", 1, eFieldEnabled.Enable, eFieldStatus.CIHIError);
        }

        if (reproductiveCare == "2" && gestationalAge.ValidateValue == "99")
        {
            return new cStateResult("FK31010", 1, eFieldEnabled.Enable, eFieldStatus.None);
        }

        return new cStateResult("FK31010", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// An M in field FK30108 disables FK31012 before ReproductiveCare is read. Otherwise a setting
    /// of "1" or "2" enables the field with no status, unlike the count fields above, and any other
    /// setting disables it.
    /// </summary>
    public override IStateResult NACRS_InitialOR(IModule module)
    {
        // The comparison is exact and case-sensitive, so a lower-case "m" does not disable the
        // field.
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31012", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31012", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31012", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    /// <summary>
    /// Uses the same M check and setting test as NACRS_InitialOR, applied to FK31013. The methods
    /// that follow repeat this for FK31014 to FK31018.
    /// </summary>
    public override IStateResult NACRS_SubsequentOR(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31013", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31013", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31013", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public override IStateResult NACRS_Sterilization(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31014", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31014", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31014", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public override IStateResult NACRS_Complication1(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31015", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31015", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31015", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public override IStateResult NACRS_Complication2(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31016", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31016", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31016", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public override IStateResult NACRS_Complication3(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31017", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    public override IStateResult NACRS_ReproductiveCareComments(IModule module)
    {
        if (module.GetFieldElement("FK30108", 1).ValidateValue == "M")
        {
            return new cStateResult("FK31018", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        return module.ModuleElement.RecordElement[eRecordSettingKey.ReproductiveCare] is "1" or "2" ? new cStateResult("FK31018", 1, eFieldEnabled.Enable, eFieldStatus.None) : new cStateResult("FK31018", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
    }

    // MIS data fields are no longer used.
    public override IStateResult NACRS_MISOccurrence() => null!;
    public override IStateResult NACRS_MISCode() => null!;
    public override IStateResult NACRS_MISDirectCost() => null!;
    public override IStateResult NACRS_MISIndirectCost() => null!;
    public override IStateResult NACRS_MISSupplyCost() => null!;
    public override IStateResult NACRS_MISOccurrenceCount() => null!;
    public override IStateResult NACRS_MISDescription() => null!;

    // Project Number, and related Conditional ProjectDataFields
    // Conditional linkages are checked for each occurrence individually, against the ProjectNumber of the same occurrence number.
    public override IStateResult NACRS_ProjectOccurrence() => null!;
    public override IStateResult NACRS_ProjectNumber() => null!;
    /// <summary>
    /// Adds one result to stateResults for each occurrence it checks. A positive occurrenceNumber
    /// is one-based, so occurrence 3 reads projectNumbers[2] and projectDataField1s[2]. Zero walks
    /// every project number, and a negative value adds nothing.
    /// </summary>
    public override void NACRS_ProjectDataField1(IStateResults stateResults, int occurrenceNumber, string provinceCode, string ambulatoryCareGroup, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField1s)
    {
        if (occurrenceNumber > 0) // Validate one field at a time, not ALL fields
        {
            stateResults.Include(CheckNACRS_ProjectDataField1(occurrenceNumber, provinceCode, ambulatoryCareGroup, projectNumbers[occurrenceNumber - 1], projectDataField1s[occurrenceNumber - 1]));
        }
        else if (occurrenceNumber == 0) // Validate ALL fields
        {
            // In the all-fields pass, each project number's own OccurrenceNumber picks the
            // matching data field. Both lists must therefore be aligned, with occurrence n at
            // index n - 1.
            foreach (var p in projectNumbers)
            {
                stateResults.Include(CheckNACRS_ProjectDataField1(p.OccurrenceNumber, provinceCode, ambulatoryCareGroup, p, projectDataField1s[p.OccurrenceNumber - 1]));
            }
        }
    }

    /// <summary>
    /// Runs the shared CheckProjectDataField first and returns its result unchanged if that result
    /// already reports CIHIError. Otherwise the project number may raise that same result object to
    /// an enabled CIHIError.
    /// </summary>
    private IStateResult CheckNACRS_ProjectDataField1(int occurrenceNumber, string provinceCode, string ambulatoryCareGroup, IFieldEdit projectNumber, IFieldEdit projectDataField1)
    {
        // Generic checks
        var result = CheckProjectDataField(projectDataField1, occurrenceNumber, projectNumber.SystemValueAsInt);
        if (result.FieldStatus == eFieldStatus.CIHIError)
        {
            return result; // Generic check above failed
        }

        // OCCURRING conditional check a: NACRS_ProjectDataField1 is Error/Blocking if NACRS_ProjectNumber==019
        // Ontario "100" for ED or DS has the same requirement as "019"
        if ((provinceCode == "ON" && ambulatoryCareGroup is "ED" or "DS" && projectNumber.ValidateValue == "100") || projectNumber.ValidateValue == "019")
        {
            // The && operators bind tighter than ||, so project "019" escalates in any province.
            // Project "100" escalates only in ON with care group ED or DS. For example, ON, DS,
            // "100" becomes an error, while ON with another care group and "100" keeps the generic
            // result.
            result.FieldStatus = eFieldStatus.CIHIError;
            result.FieldEnabled = eFieldEnabled.Enable;
        }

        return result;
    }

    /// <summary>
    /// Uses the same one-or-all dispatch as NACRS_ProjectDataField1, without province or care
    /// group, and feeds CheckNACRS_ProjectDataField2.
    /// </summary>
    public override void NACRS_ProjectDataField2(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField2s)
    {
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CheckNACRS_ProjectDataField2(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField2s[occurrenceNumber - 1]));
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var p in projectNumbers)
            {
                stateResults.Include(CheckNACRS_ProjectDataField2(p.OccurrenceNumber, p, projectDataField2s[p.OccurrenceNumber - 1]));
            }
        }
    }

    /// <summary>
    /// Project 065 short-circuits to a disabled FK31205 with no status and skips the generic check.
    /// Every other project number gets the generic result as it is, with no escalation to an error.
    /// </summary>
    private IStateResult CheckNACRS_ProjectDataField2(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField2)
    {
        // ToString("D3") pads the number to three digits, so 65 is compared as "065". A
        // ValidateValue of "65" without the padding would not match.
        const int fkProjectNumber = 65;
        // OCCURRING conditional check a: NACRS_ProjectDataField2 is Disabled if NACRS_ProjectNumber==065
        if (projectNumber.ValidateValue == fkProjectNumber.ToString("D3"))
        {
            return new cStateResult("FK31205", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
        }

        // Generic checks; OCCURRING conditional is NOT Error/Blocking
        return CheckProjectDataField(projectDataField2, occurrenceNumber, projectNumber.SystemValueAsInt);
    }

    /// <summary>
    /// Uses the same one-or-all dispatch, feeding CheckNACRS_ProjectDataField3.
    /// </summary>
    public override void NACRS_ProjectDataField3(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField3s)
    {
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CheckNACRS_ProjectDataField3(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField3s[occurrenceNumber - 1]));
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var p in projectNumbers)
            {
                stateResults.Include(CheckNACRS_ProjectDataField3(p.OccurrenceNumber, p, projectDataField3s[p.OccurrenceNumber - 1]));
            }
        }
    }

    /// <summary>
    /// There are three outcomes for FK31206. Project 065 disables the field before any generic
    /// check, a generic CIHIError is returned as it is, and project 150 forces an enabled error on
    /// a value that would otherwise be accepted.
    /// </summary>
    private IStateResult CheckNACRS_ProjectDataField3(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField3)
    {
        const int fkProjectNumber = 65;
        // Holds project number 150, which is compared as "150" after D3 formatting.
        const int fk31206 = 150;

        // OCCURRING conditional check a: NACRS_ProjectDataField3 is Disabled if NACRS_ProjectNumber==065
        if (projectNumber.ValidateValue == fkProjectNumber.ToString("D3"))
        {
            return new cStateResult("FK31206", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
        }

        // Generic checks
        var result = CheckProjectDataField(projectDataField3, occurrenceNumber, projectNumber.SystemValueAsInt);
        // The order of steps matters. The 065 test runs first, so that project never reaches the
        // generic check, and the early return here hands back a generic error with whatever
        // enabled state it already carries.
        if (result.FieldStatus == eFieldStatus.CIHIError)
        {
            return result;
        }

        // OCCURRING conditional check b: NACRS_ProjectDataField3 is Error/Blocking if NACRS_ProjectNumber==150
        if (projectNumber.ValidateValue == fk31206.ToString("D3"))
        {
            // The change is made on the object that CheckProjectDataField returned, so everything
            // else that result carries is kept.
            result.FieldStatus = eFieldStatus.CIHIError;
            result.FieldEnabled = eFieldEnabled.Enable;
        }

        return result;
    }

    /// <summary>
    /// Uses the same one-or-all dispatch, feeding CheckNACRS_ProjectDataField4.
    /// </summary>
    public override void NACRS_ProjectDataField4(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField4s)
    {
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CheckNACRS_ProjectDataField4(occurrenceNumber, projectNumbers[occurrenceNumber - 1], projectDataField4s[occurrenceNumber - 1]));
        }
        else if (occurrenceNumber == 0)
        {
            foreach (var p in projectNumbers)
            {
                stateResults.Include(CheckNACRS_ProjectDataField4(p.OccurrenceNumber, p, projectDataField4s[p.OccurrenceNumber - 1]));
            }
        }
    }

    /// <summary>
    /// Mirrors CheckNACRS_ProjectDataField3 for FK31207: project 065 disables the field, a generic
    /// error passes through, and project 150 forces an enabled CIHIError.
    /// </summary>
    private IStateResult CheckNACRS_ProjectDataField4(int occurrenceNumber, IFieldEdit projectNumber, IFieldEdit projectDataField4)
    {
        const int fkProjectNumber = 65;
        const int fk31207 = 150;

        // OCCURRING conditional check a: NACRS_ProjectDataField4 is Disabled if NACRS_ProjectNumber==065
        if (projectNumber.ValidateValue == fkProjectNumber.ToString("D3"))
        {
            return new cStateResult("FK31207", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None);
        }

        // Generic checks
        var result = CheckProjectDataField(projectDataField4, occurrenceNumber, projectNumber.SystemValueAsInt);
        // The generic error is returned before the 150 override, so a value the shared check
        // rejects keeps the state that check gave it.
        if (result.FieldStatus == eFieldStatus.CIHIError)
        {
            return result;
        }

        // OCCURRING conditional check b: NACRS_ProjectDataField4 is Error/Blocking if NACRS_ProjectNumber==150
        if (projectNumber.ValidateValue == fk31207.ToString("D3"))
        {
            // The override touches only status and enablement on the returned result. A project
            // number other than "150" leaves the generic outcome as it was.
            result.FieldStatus = eFieldStatus.CIHIError;
            result.FieldEnabled = eFieldEnabled.Enable;
        }

        return result;
    }
}
