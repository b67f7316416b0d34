/*
 * Edit-rule groups, one cEdits subclass per field, each filled by calling Include with new rule
 * instances bound to the given module. Rules are shared between groups. Each component
 * manufacturer group adds the primary-procedure rules for that component, the common
 * ComponentManufacturer_A rule and its own ManufacturerOther_C rule, so those rule classes are
 * instantiated again in every group that lists them. Some groups include nothing and are empty
 * rule sets. Every rule is built with false as its second argument except one
 * CJRRK_TibialInsertManufacturer_C instance.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Postal code rules A through D, all constructed against the same module.
    /// </summary>
    public class CJRRK_PatientPostalCode_Edits : cEdits
    {
        public CJRRK_PatientPostalCode_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_PatientPostalCode_A(module, false));
            this.Include(new CJRRK_PatientPostalCode_B(module, false));
            this.Include(new CJRRK_PatientPostalCode_C(module, false));
            this.Include(new CJRRK_PatientPostalCode_D(module, false));
        }
    }

    /// <summary>
    /// A single-rule group: only the institution number rule A.
    /// </summary>
    public class CJRRK_HospitalInstitutionNumber_Edits : cEdits
    {
        public CJRRK_HospitalInstitutionNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_HospitalInstitutionNumber_A(module, false));
        }
    }

    /// <summary>
    /// Named for the hospital chart number field, but its members are the CJRRK_ChartNumber rules A
    /// through D.
    /// </summary>
    public class CJRRK_HospitalChartNumber_Edits : cEdits
    {
        public CJRRK_HospitalChartNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_ChartNumber_A(module, false));
            this.Include(new CJRRK_ChartNumber_B(module, false));
            this.Include(new CJRRK_ChartNumber_C(module, false));
            this.Include(new CJRRK_ChartNumber_D(module, false));
        }
    }

    public class CJRRK_SurgeryDate_Edits : cEdits
    {
        public CJRRK_SurgeryDate_Edits(IModule module)
            : base()
        {
            // Besides the two surgery-date rules, this group also holds PatientBirthDate_B, so
            // that birth-date rule is attached to the surgery-date field as well.
            this.Include(new CJRRK_PatientBirthDate_B(module, false));
            this.Include(new CJRRK_SurgeryDate_A(module, false));
            this.Include(new CJRRK_SurgeryDate_B(module, false));
        }
    }

    public class CJRRK_SideLocation_Edits : cEdits
    {
        public CJRRK_SideLocation_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_SideLocation_A(module, false));
            this.Include(new CJRRK_SideLocation_B(module, false));
        }
    }

    public class CJRRK_TypeReplacement_Edits : cEdits
    {
        public CJRRK_TypeReplacement_Edits(IModule module) : base()
        {
            // Holds primary-procedure rule A and the full diagnosis-grouping and revision-reason
            // sets. These are the same rule classes that make up CJRRK_DiagnosisGrouping_Edits and
            // CJRRK_ReasonRevision_Edits, but each group constructs its own instances.
            this.Include(new CJRRK_TypeOfReplacement_A(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_A(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_A(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_B(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_C(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_D(module, false));
            this.Include(new CJRRK_ReasonForRevision_A(module, false));
            this.Include(new CJRRK_ReasonForRevision_B(module, false));
            this.Include(new CJRRK_ReasonForRevision_C(module, false));
            this.Include(new CJRRK_ReasonForRevision_D(module, false));
        }
    }

    public class CJRRK_TypePrimaryProcedure_Edits : cEdits
    {
        public CJRRK_TypePrimaryProcedure_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TypeOfPrimaryProcedure_A(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_B(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_C(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_D(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_E(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_F(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_G(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_H(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_I(module, false));
        }
    }

    public class CJRRK_DiagnosisGrouping_Edits : cEdits
    {
        public CJRRK_DiagnosisGrouping_Edits(IModule module) : base()
        {
            // The same four rules appear again inside CJRRK_TypeReplacement_Edits.
            this.Include(new CJRRK_DiagnosisGrouping_A(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_B(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_C(module, false));
            this.Include(new CJRRK_DiagnosisGrouping_D(module, false));
        }
    }

    public class CJRRK_ReasonRevision_Edits : cEdits
    {
        public CJRRK_ReasonRevision_Edits(IModule module) : base()
        {
            // The same four revision rules are also included in CJRRK_TypeReplacement_Edits.
            this.Include(new CJRRK_ReasonForRevision_A(module, false));
            this.Include(new CJRRK_ReasonForRevision_B(module, false));
            this.Include(new CJRRK_ReasonForRevision_C(module, false));
            this.Include(new CJRRK_ReasonForRevision_D(module, false));
        }
    }

    /// <summary>
    /// This group and the five after it take no module and include no rules, so they contribute no
    /// checks.
    /// </summary>
    public class CJRRK_CoderNumber_Edits : cEdits
    {
        public CJRRK_CoderNumber_Edits() : base()
        {
        }
    }

    public class CJRRK_IsValidated_Edits : cEdits
    {
        public CJRRK_IsValidated_Edits() : base()
        {
        }
    }

    public class CJRRK_IsCompleted_Edits : cEdits
    {
        public CJRRK_IsCompleted_Edits() : base()
        {
        }
    }

    public class CJRRK_IsSubmitted_Edits : cEdits
    {
        public CJRRK_IsSubmitted_Edits() : base()
        {
        }
    }

    public class CJRRK_IsCorrected_Edits : cEdits
    {
        public CJRRK_IsCorrected_Edits() : base()
        {
        }
    }

    public class CJRRK_FileCreatedDate_Edits : cEdits
    {
        public CJRRK_FileCreatedDate_Edits() : base()
        {
        }
    }

    /// <summary>
    /// The occurrence and sticker-code groups of each component take a module yet include nothing.
    /// The same holds for the tibial component, tibial insert, patellar and cement groups further
    /// down.
    /// </summary>
    public class CJRRK_FemoralComponentOccurrence_Edits : cEdits
    {
        public CJRRK_FemoralComponentOccurrence_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_FemoralComponentStickerCode_Edits : cEdits
    {
        public CJRRK_FemoralComponentStickerCode_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_FemoralComponentManufacturer_Edits : cEdits
    {
        public CJRRK_FemoralComponentManufacturer_Edits(IModule module) : base()
        {
            // Primary-procedure rule D leads the femoral group, followed by the shared
            // ComponentManufacturer_A and the femoral manufacturer rules.
            this.Include(new CJRRK_TypeOfPrimaryProcedure_D(module, false));
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            this.Include(new CJRRK_FemoralComponentManufacturer_A(module, false));
            this.Include(new CJRRK_FemoralComponentManufacturer_B(module, false));
            // This Other_C rule also sits in CJRRK_FemoralComponentManufacturerOther_Edits, so the
            // same rule class is tied to both the manufacturer and the manufacturer-other fields.
            this.Include(new CJRRK_FemoralComponentManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_FemoralComponentManufacturerOther_Edits : cEdits
    {
        public CJRRK_FemoralComponentManufacturerOther_Edits(IModule module) : base()
        {
            // Each manufacturer-other group follows the same A, B, C pattern, and its C rule is
            // shared with the matching manufacturer group.
            this.Include(new CJRRK_FemoralComponentManufacturerOther_A(module, false));
            this.Include(new CJRRK_FemoralComponentManufacturerOther_B(module, false));
            this.Include(new CJRRK_FemoralComponentManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_FemoralComponentCatalogueNumber_Edits : cEdits
    {
        public CJRRK_FemoralComponentCatalogueNumber_Edits(IModule module) : base()
        {
            // Catalogue and lot groups each hold exactly an A and a B rule for their component.
            this.Include(new CJRRK_FemoralComponentCatalogue_A(module, false));
            this.Include(new CJRRK_FemoralComponentCatalogue_B(module, false));
        }
    }

    public class CJRRK_FemoralComponentLotNumber_Edits : cEdits
    {
        public CJRRK_FemoralComponentLotNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_FemoralComponentLot_A(module, false));
            this.Include(new CJRRK_FemoralComponentLot_B(module, false));
        }
    }

    public class CJRRK_TibialComponentOccurrence_Edits : cEdits
    {
        public CJRRK_TibialComponentOccurrence_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_TibialComponentStickerCode_Edits : cEdits
    {
        public CJRRK_TibialComponentStickerCode_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_TibialComponentManufacturer_Edits : cEdits
    {
        public CJRRK_TibialComponentManufacturer_Edits(IModule module) : base()
        {
            // The tibial component is the only manufacturer group with two primary-procedure rules
            // besides patellar: E and H here, F and G there.
            this.Include(new CJRRK_TypeOfPrimaryProcedure_E(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_H(module, false));
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            this.Include(new CJRRK_TibialComponentManufacturer_A(module, false));
            this.Include(new CJRRK_TibialComponentManufacturer_B(module, false));
            this.Include(new CJRRK_TibialComponentManufacturerOther_C(module, false));
            // This is the only rule in the file built with true as its second argument.
            // CJRRK_TibialInsertManufacturer_Edits builds the same class with false, so the two
            // groups hold differently configured instances of it.
            this.Include(new CJRRK_TibialInsertManufacturer_C(module, true));            
        }
    }

    public class CJRRK_TibialComponentManufacturerOther_Edits : cEdits
    {
        public CJRRK_TibialComponentManufacturerOther_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialComponentManufacturerOther_A(module, false));
            this.Include(new CJRRK_TibialComponentManufacturerOther_B(module, false));
            this.Include(new CJRRK_TibialComponentManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_TibialComponentCatalogueNumber_Edits : cEdits
    {
        public CJRRK_TibialComponentCatalogueNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialComponentCatalogue_A(module, false));
            this.Include(new CJRRK_TibialComponentCatalogue_B(module, false));
        }
    }

    public class CJRRK_TibialComponentLotNumber_Edits : cEdits
    {
        public CJRRK_TibialComponentLotNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialComponentLot_A(module, false));
            this.Include(new CJRRK_TibialComponentLot_B(module, false));
        }
    }

    public class CJRRK_TibialInsertOccurrence_Edits : cEdits
    {
        public CJRRK_TibialInsertOccurrence_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_TibialInsertStickerCode_Edits : cEdits
    {
        public CJRRK_TibialInsertStickerCode_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_TibialInsertManufacturer_Edits : cEdits
    {
        public CJRRK_TibialInsertManufacturer_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TypeOfPrimaryProcedure_I(module, false));
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            this.Include(new CJRRK_TibialInsertManufacturer_A(module, false));
            this.Include(new CJRRK_TibialInsertManufacturer_B(module, false));
            // This is the false-configured instance of the rule that the tibial component group
            // also includes with true.
            this.Include(new CJRRK_TibialInsertManufacturer_C(module, false));
            this.Include(new CJRRK_TibialInsertManufacturerOther_C(module, false));                        
        }
    }

    public class CJRRK_TibialInsertManufacturerOther_Edits : cEdits
    {
        public CJRRK_TibialInsertManufacturerOther_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialInsertManufacturerOther_A(module, false));
            this.Include(new CJRRK_TibialInsertManufacturerOther_B(module, false));
            this.Include(new CJRRK_TibialInsertManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_TibialInsertCatalogueNumber_Edits : cEdits
    {
        public CJRRK_TibialInsertCatalogueNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialInsertCatalogue_A(module, false));
            this.Include(new CJRRK_TibialInsertCatalogue_B(module, false));
        }
    }

    public class CJRRK_TibialInsertLotNumber_Edits : cEdits
    {
        public CJRRK_TibialInsertLotNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_TibialInsertLot_A(module, false));
            this.Include(new CJRRK_TibialInsertLot_B(module, false));
        }
    }

    public class CJRRK_PatellarComponentOccurrence_Edits : cEdits
    {
        public CJRRK_PatellarComponentOccurrence_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_PatellarComponentStickerCode_Edits : cEdits
    {
        public CJRRK_PatellarComponentStickerCode_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_PatellarComponentManufacturer_Edits : cEdits
    {
        public CJRRK_PatellarComponentManufacturer_Edits(IModule module) : base()
        {
            // Patellar manufacturer carries primary-procedure rules F and G ahead of the shared
            // and patellar-specific rules.
            this.Include(new CJRRK_TypeOfPrimaryProcedure_F(module, false));
            this.Include(new CJRRK_TypeOfPrimaryProcedure_G(module, false));
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            this.Include(new CJRRK_PatellarComponentManufacturer_A(module, false));
            this.Include(new CJRRK_PatellarComponentManufacturer_B(module, false));
            this.Include(new CJRRK_PatellarComponentManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_PatellarComponentManufacturerOther_Edits : cEdits
    {
        public CJRRK_PatellarComponentManufacturerOther_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_PatellarComponentManufacturerOther_A(module, false));
            this.Include(new CJRRK_PatellarComponentManufacturerOther_B(module, false));
            this.Include(new CJRRK_PatellarComponentManufacturerOther_C(module, false));
        }
    }

    public class CJRRK_PatellarComponentCatalogueNumber_Edits : cEdits
    {
        public CJRRK_PatellarComponentCatalogueNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_PatellarComponentCatalogue_A(module, false));
            this.Include(new CJRRK_PatellarComponentCatalogue_B(module, false));
        }
    }

    public class CJRRK_PatellarComponentLotNumber_Edits : cEdits
    {
        public CJRRK_PatellarComponentLotNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_PatellarComponentLot_A(module, false));
            this.Include(new CJRRK_PatellarComponentLot_B(module, false));
        }
    }

    public class CJRRK_CementDetailOccurrence_Edits : cEdits
    {
        public CJRRK_CementDetailOccurrence_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_CementDetailStickerCode_Edits : cEdits
    {
        public CJRRK_CementDetailStickerCode_Edits(IModule module) : base()
        {
        }
    }

    public class CJRRK_CementDetailName_Edits : cEdits
    {
        public CJRRK_CementDetailName_Edits(IModule module) : base()
        {
            // The cement name group has no primary-procedure rule. It starts directly with the
            // shared ComponentManufacturer_A, which appears in five groups in this file.
            this.Include(new CJRRK_ComponentManufacturer_A(module, false));
            this.Include(new CJRRK_CementDetailName_A(module, false));
            this.Include(new CJRRK_CementDetailName_B(module, false));
            this.Include(new CJRRK_CementDetailNameOther_C(module, false));
        }
    }

    public class CJRRK_CementDetailNameOther_Edits : cEdits
    {
        public CJRRK_CementDetailNameOther_Edits(IModule module) : base()
        {
            // Mirrors the manufacturer-other groups, with A, B and a C rule shared with the cement
            // name group.
            this.Include(new CJRRK_CementDetailNameOther_A(module, false));
            this.Include(new CJRRK_CementDetailNameOther_B(module, false));
            this.Include(new CJRRK_CementDetailNameOther_C(module, false));
        }
    }

    public class CJRRK_CementDetailCatalogueNumber_Edits : cEdits
    {
        public CJRRK_CementDetailCatalogueNumber_Edits(IModule module) : base()
        {
            this.Include(new CJRRK_CementDetailCatalogue_A(module, false));
            this.Include(new CJRRK_CementDetailCatalogue_B(module, false));
        }
    }

    public class CJRRK_CementDetailLotNumber_Edits : cEdits
    {
        public CJRRK_CementDetailLotNumber_Edits(IModule module) : base()
        {
            // The final lot group holds the A/B pair like the other lot groups.
            this.Include(new CJRRK_CementDetailLot_A(module, false));
            this.Include(new CJRRK_CementDetailLot_B(module, false));
        }
    }
}
