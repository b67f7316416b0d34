/*
 * Defines rule sets. Each one passes its module to a list of newly constructed edit rules and
 * registers them through the inherited Include call. The first sets span the 11.22, 11.23 and
 * 20.xx rules. Later sets center on one rule family, plus the related rules it shares with
 * neighbouring sets. A region at the end adds small mental-health, identity and racialized-group
 * sets. The boolean passed with each rule is chosen per inclusion, so one rule class can carry
 * true in one set and false in another.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Broadest set here, with 41 inclusions. The three facility-specific 11_22_50 rules, eight
    /// 11_22 rules, three 11_23 rules and both 20_00 rules are all passed false. The 20_01, 20_02,
    /// 20_03 and 20_07 rules that follow are all passed true.
    /// </summary>
    public class SDS_IntervJointIdentifier_Edits : cEdits
    {
        public SDS_IntervJointIdentifier_Edits(IModule module)
        {
            //Set27facilitytypeONEdit.
            Include(new SDS_ON_InterventionJointIdentifier_11_22_50(module, false));
            //Set27facilitytypeMBedit.
            Include(new SDS_MB_InterventionJointIdentifier_11_22_50(module, false));
            //Set62facilitytypeNSEdit.
            Include(new SDS_NS_InterventionJointIdentifier_11_22_50(module, false));
            //InterventionJointIdentifier 11.22
            Include(new SDS_InterventionJointIdentifier_11_22_16(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_05_A(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_05_B(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_05_C(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_B(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_C(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_D(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_E(module, false));
            //RevisionReason 11.23
            Include(new SDS_RevisionReason_11_23_05_A(module, false));
            Include(new SDS_RevisionReason_11_23_16(module, false));
            Include(new SDS_RevisionReason_11_23_05_B(module, false));

            // 20.00 Revision Reason if 11.22 is Revision or Revision Exchange
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));

            // The 20_01 rules start at B here. SDS_JointIdentifier_20_01_05_A is included only in
            // SDS_CJRR_JointIdentifier_Edits, which passes B to F as false instead of true.
            Include(new SDS_JointIdentifier_20_01_05_B(module, true));
            Include(new SDS_JointIdentifier_20_01_05_C(module, true));
            Include(new SDS_JointIdentifier_20_01_05_D(module, true));
            Include(new SDS_JointIdentifier_20_01_05_E(module, true));
            Include(new SDS_JointIdentifier_20_01_05_F(module, true));
            Include(new SDS_JointIdentifier_20_01_05_G(module, true));

            // These eight side rules also appear in SDS_CJRR_JointIdentifier_Edits and
            // SDS_CJRR_Side_Edits, both times with false. SDS_Side_20_02_05_A is added only in the
            // side set.
            Include(new SDS_Side_20_02_05_B(module, true));
            Include(new SDS_Side_20_02_05_C(module, true));
            Include(new SDS_Side_20_02_05_D(module, true));
            Include(new SDS_Side_20_02_05_E(module, true));
            Include(new SDS_Side_20_02_05_F(module, true));
            Include(new SDS_Side_20_02_05_G(module, true));
            Include(new SDS_Side_20_02_16_A(module, true));
            Include(new SDS_Side_20_02_16_B(module, true));

            // Only sticker rule B is added here. The CJRR joint, cement, cement product-number and
            // cement lot-number sets add both A and B.
            Include(new SDS_CementStickerInfo_20_03_16_B(module, true));

            // Ten component rules, from D onward. SDS_Component_20_07_16_A, _05_B and _05_C are
            // left out here, but SDS_CJRR_JointIdentifier_Edits and SDS_CJRR_Component_Edits
            // include them with the rest.
            Include(new SDS_Component_20_07_05_D(module, true));
            Include(new SDS_Component_20_07_05_E(module, true));
            Include(new SDS_Component_20_07_16_B(module, true));
            Include(new SDS_Component_20_07_05_F(module, true));
            Include(new SDS_Component_20_07_05_G(module, true));
            Include(new SDS_Component_20_07_05_H(module, true));
            Include(new SDS_Component_20_07_05_I(module, true));
            Include(new SDS_Component_20_07_05_J(module, true));
            Include(new SDS_Component_20_07_05_K(module, true));
            Include(new SDS_Component_20_07_05_L(module, true));
        }

    }

    /// <summary>
    /// Subset of the set above, limited to the 11.22, 11.23 and 20.00 rules, all passed false. It
    /// keeps 11_22_16, 16_B and 16_C. It drops the facility-specific rules, 11_22_05_A to C, and
    /// 11_22_16_D and E.
    /// </summary>
    public class SDS_IntervRevisionReason_Edits : cEdits
    {
        public SDS_IntervRevisionReason_Edits(IModule module)
        {
            //InterventionJointIdentifier 11.22
            Include(new SDS_InterventionJointIdentifier_11_22_16(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_B(module, false));
            Include(new SDS_InterventionJointIdentifier_11_22_16_C(module, false));
            //RevisionReason 11.23
            Include(new SDS_RevisionReason_11_23_05_A(module, false));
            Include(new SDS_RevisionReason_11_23_16(module, false));
            Include(new SDS_RevisionReason_11_23_05_B(module, false));

            // 20.00 Revision Reason if 11.22 is Revision or Revision Exchange
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, false));
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_B(module, false));
        }

    }

    /// <summary>
    /// Joint-identifier set whose flags mostly run opposite to SDS_IntervJointIdentifier_Edits.
    /// 11_22_16_B and 16_C are passed true. The 20_01, 20_02, 20_03 and 20_07 rules are passed
    /// false, except SDS_JointIdentifier_20_01_05_G, which is true in both sets.
    /// </summary>
    public class SDS_CJRR_JointIdentifier_Edits : cEdits
    {
        public SDS_CJRR_JointIdentifier_Edits(IModule module)
        {
            Include(new SDS_InterventionJointIdentifier_11_22_16_B(module, true));
            Include(new SDS_InterventionJointIdentifier_11_22_16_C(module, true));

            Include(new SDS_JointIdentifier_20_01_05_A(module, false));
            Include(new SDS_JointIdentifier_20_01_05_B(module, false));
            Include(new SDS_JointIdentifier_20_01_05_C(module, false));
            Include(new SDS_JointIdentifier_20_01_05_D(module, false));
            Include(new SDS_JointIdentifier_20_01_05_E(module, false));
            Include(new SDS_JointIdentifier_20_01_05_F(module, false));
            Include(new SDS_JointIdentifier_20_01_05_G(module, true));
            
            Include(new SDS_Side_20_02_05_B(module, false));
            Include(new SDS_Side_20_02_05_C(module, false));
            Include(new SDS_Side_20_02_05_D(module, false));
            Include(new SDS_Side_20_02_05_E(module, false));
            Include(new SDS_Side_20_02_05_F(module, false));
            Include(new SDS_Side_20_02_05_G(module, false));
            Include(new SDS_Side_20_02_16_A(module, false));
            Include(new SDS_Side_20_02_16_B(module, false));

            Include(new SDS_CementStickerInfo_20_03_16_A(module, false));
            Include(new SDS_CementStickerInfo_20_03_16_B(module, false));

            // All 13 component rules are included here, the same list SDS_CJRR_Component_Edits
            // includes, with the same false flag.
            Include(new SDS_Component_20_07_16_A(module, false));
            Include(new SDS_Component_20_07_05_B(module, false));
            Include(new SDS_Component_20_07_05_C(module, false));
            Include(new SDS_Component_20_07_05_D(module, false));
            Include(new SDS_Component_20_07_05_E(module, false));
            Include(new SDS_Component_20_07_16_B(module, false));
            Include(new SDS_Component_20_07_05_F(module, false));
            Include(new SDS_Component_20_07_05_G(module, false));
            Include(new SDS_Component_20_07_05_H(module, false));
            Include(new SDS_Component_20_07_05_I(module, false));
            Include(new SDS_Component_20_07_05_J(module, false));
            Include(new SDS_Component_20_07_05_K(module, false));
            Include(new SDS_Component_20_07_05_L(module, false));

            // Manufacturer rules B to E are passed true here and in SDS_CJRR_Component_Edits. The
            // manufacturer, manufacturer product-number and manufacturer lot-number sets pass them
            // false.
            Include(new SDS_Manufacturer_20_08_05_B(module, true));
            Include(new SDS_Manufacturer_20_08_05_C(module, true));
            Include(new SDS_Manufacturer_20_08_05_D(module, true));
            Include(new SDS_Manufacturer_20_08_05_E(module, true));

            // WR3
            Include(new SDS_WR3_CheckJointInformation(module, true));
            // The components-and-parts check is passed false and the sticker check true. The
            // component, manufacturer, manufacturer product-number and manufacturer lot-number
            // sets use the same pairing. Only this set also adds the joint-information check
            // alongside both.
            Include(new SDS_WR3_CheckComponentsAndParts(module, false));
		    Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        }

    }

    /// <summary>
    /// Side set: the 20_00_05_A rule, all nine 20_02 side rules passed false, and the WR3
    /// joint-information check passed true.
    /// </summary>
    public class SDS_CJRR_Side_Edits : cEdits
    {
        public SDS_CJRR_Side_Edits(IModule module)
        {
            // Passed true here and in every CJRR and manufacturer set after this one, but false in
            // the two sets above.
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Side_20_02_05_A(module, false));
            Include(new SDS_Side_20_02_05_B(module, false));
            Include(new SDS_Side_20_02_05_C(module, false));
            Include(new SDS_Side_20_02_05_D(module, false));
            Include(new SDS_Side_20_02_05_E(module, false));
            Include(new SDS_Side_20_02_05_F(module, false));
            Include(new SDS_Side_20_02_05_G(module, false));
            Include(new SDS_Side_20_02_16_A(module, false));
            Include(new SDS_Side_20_02_16_B(module, false));

            // WR3
            Include(new SDS_WR3_CheckJointInformation(module, true));
        }

    }

    /// <summary>
    /// Cement set: both sticker rules, SDS_Cement_20_03_05 and SDS_CementOther_20_04_16, all false,
    /// then the WR3 joint-information check.
    /// </summary>
    public class SDS_CJRR_Cement_Edits : cEdits
    {
        public SDS_CJRR_Cement_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_CementStickerInfo_20_03_16_A(module, false));
            Include(new SDS_CementStickerInfo_20_03_16_B(module, false));

            Include(new SDS_Cement_20_03_05(module, false));
            Include(new SDS_CementOther_20_04_16(module, false));

            // WR3
            Include(new SDS_WR3_CheckJointInformation(module, true));
        }

    }

    /// <summary>
    /// Differs from the cement set in three ways. It takes only sticker rule A, adds
    /// SDS_CementOther_20_04_05 next to 20_04_16, and includes no WR3 check.
    /// </summary>
    public class SDS_CJRR_CementOther_Edits : cEdits
    {
        public SDS_CJRR_CementOther_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_CementStickerInfo_20_03_16_A(module, false));

            Include(new SDS_CementOther_20_04_16(module, false));
            Include(new SDS_CementOther_20_04_05(module, false));
        }

    }

    /// <summary>
    /// Besides its own three 20_05 rules, this set includes SDS_CementLotNum_20_06_05_B. The
    /// lot-number set below mirrors this with product-number rules 05_B and 05_C. A change to
    /// either rule class therefore reaches both sets.
    /// </summary>
    public class SDS_CJRR_CementProductNumber_Edits : cEdits
    {
        public SDS_CJRR_CementProductNumber_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_CementStickerInfo_20_03_16_A(module, false));
            Include(new SDS_CementStickerInfo_20_03_16_B(module, false));

            Include(new SDS_CementProductNum_20_05_05(module, false));
            Include(new SDS_CementProductNum_20_05_05_B(module, false));
            Include(new SDS_CementProductNum_20_05_05_C(module, false));

            Include(new SDS_CementLotNum_20_06_05_B(module, false));

            // WR3
            Include(new SDS_WR3_CheckJointInformation(module, true));
        }

    }

    /// <summary>
    /// Mirror of the product-number set: lot-number rules 20_06_05 and 05_B, plus product-number
    /// rules 20_05_05_B and 05_C. SDS_CementProductNum_20_05_05 itself is included only in the
    /// product-number set.
    /// </summary>
    public class SDS_CJRR_CementLotNumber_Edits : cEdits
    {
        public SDS_CJRR_CementLotNumber_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_CementStickerInfo_20_03_16_A(module, false));
            Include(new SDS_CementStickerInfo_20_03_16_B(module, false));

            Include(new SDS_CementLotNum_20_06_05(module, false));
            Include(new SDS_CementLotNum_20_06_05_B(module, false));

            Include(new SDS_CementProductNum_20_05_05_B(module, false));
            Include(new SDS_CementProductNum_20_05_05_C(module, false));

            // WR3
            Include(new SDS_WR3_CheckJointInformation(module, true));
        }

    }

    /// <summary>
    /// Component set: all 13 20_07 rules passed false. Then SDS_Manufacturer_20_08_16 and
    /// manufacturer rules B to E are passed true, although SDS_Manufacturer_Edits passes them
    /// false.
    /// </summary>
    public class SDS_CJRR_Component_Edits : cEdits
    {
        public SDS_CJRR_Component_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Component_20_07_16_A(module, false));
            Include(new SDS_Component_20_07_05_B(module, false));
            Include(new SDS_Component_20_07_05_C(module, false));
            Include(new SDS_Component_20_07_05_D(module, false));
            Include(new SDS_Component_20_07_05_E(module, false));
            Include(new SDS_Component_20_07_16_B(module, false));
            Include(new SDS_Component_20_07_05_F(module, false));
            Include(new SDS_Component_20_07_05_G(module, false));
            Include(new SDS_Component_20_07_05_H(module, false));
            Include(new SDS_Component_20_07_05_I(module, false));
            Include(new SDS_Component_20_07_05_J(module, false));
            Include(new SDS_Component_20_07_05_K(module, false));
            Include(new SDS_Component_20_07_05_L(module, false));

            Include(new SDS_Manufacturer_20_08_16(module, true));

            Include(new SDS_Manufacturer_20_08_05_B(module, true));
            Include(new SDS_Manufacturer_20_08_05_C(module, true));
            Include(new SDS_Manufacturer_20_08_05_D(module, true));
            Include(new SDS_Manufacturer_20_08_05_E(module, true));

            // WR3
            Include(new SDS_WR3_CheckComponentsAndParts(module, false));
            Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        }

    }

    /// <summary>
    /// Manufacturer set: 20_08_16, 20_08_05, 20_08_16_A and B to E, all false, plus
    /// SDS_ManufacturerOther_20_09_16. SDS_Manufacturer_20_08_05 appears in no other set here.
    /// </summary>
    public class SDS_Manufacturer_Edits : cEdits
    {
        public SDS_Manufacturer_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Manufacturer_20_08_16(module, false));
            Include(new SDS_Manufacturer_20_08_05(module, false));
            Include(new SDS_Manufacturer_20_08_16_A(module, false));

            Include(new SDS_Manufacturer_20_08_05_B(module, false));
            Include(new SDS_Manufacturer_20_08_05_C(module, false));
            Include(new SDS_Manufacturer_20_08_05_D(module, false));
            Include(new SDS_Manufacturer_20_08_05_E(module, false));

            Include(new SDS_ManufacturerOther_20_09_16(module, false));

            // WR3
            Include(new SDS_WR3_CheckComponentsAndParts(module, false));
            Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        }
    }

    /// <summary>
    /// Keeps only SDS_Manufacturer_20_08_16_A from the manufacturer rules, next to both 20_09
    /// rules, and adds no WR3 check.
    /// </summary>
    public class SDS_ManufacturerOther_Edits : cEdits
    {
        public SDS_ManufacturerOther_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Manufacturer_20_08_16_A(module, false));

            Include(new SDS_ManufacturerOther_20_09_05(module, false));
            Include(new SDS_ManufacturerOther_20_09_16(module, false));

        }

    }

    /// <summary>
    /// Carries the manufacturer rules except 20_08_05, the three 20_10 rules and lot-number rule
    /// 20_11_05_B. SDS_ManufacturerLotNumber_Edits differs only in having SDS_LotNum_20_11_05 where
    /// this set has SDS_ProductNum_20_10_05.
    /// </summary>
    public class SDS_ManufacturerProductNumber_Edits : cEdits
    {
        public SDS_ManufacturerProductNumber_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Manufacturer_20_08_16(module, false));
            Include(new SDS_Manufacturer_20_08_16_A(module, false));

            Include(new SDS_Manufacturer_20_08_05_B(module, false));
            Include(new SDS_Manufacturer_20_08_05_C(module, false));
            Include(new SDS_Manufacturer_20_08_05_D(module, false));
            Include(new SDS_Manufacturer_20_08_05_E(module, false));

            Include(new SDS_ProductNum_20_10_05(module, false));
            Include(new SDS_ProductNum_20_10_05_B(module, false));
            Include(new SDS_ProductNum_20_10_05_C(module, false));

            Include(new SDS_LotNum_20_11_05_B(module, false));

            // WR3
            Include(new SDS_WR3_CheckComponentsAndParts(module, false));
            Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        }

    }

    /// <summary>
    /// Same list and flags as the product-number set, with SDS_LotNum_20_11_05 in place of
    /// SDS_ProductNum_20_10_05.
    /// </summary>
    public class SDS_ManufacturerLotNumber_Edits : cEdits
    {
        public SDS_ManufacturerLotNumber_Edits(IModule module)
        {
            Include(new SDS_RevisionReasonIntervJointIdentifier_20_00_05_A(module, true));

            Include(new SDS_Manufacturer_20_08_16(module, false));
            Include(new SDS_Manufacturer_20_08_16_A(module, false));

            Include(new SDS_Manufacturer_20_08_05_B(module, false));
            Include(new SDS_Manufacturer_20_08_05_C(module, false));
            Include(new SDS_Manufacturer_20_08_05_D(module, false));
            Include(new SDS_Manufacturer_20_08_05_E(module, false));

            Include(new SDS_LotNum_20_11_05(module, false));
            Include(new SDS_ProductNum_20_10_05_B(module, false));
            Include(new SDS_ProductNum_20_10_05_C(module, false));

            Include(new SDS_LotNum_20_11_05_B(module, false));

            // WR3
            Include(new SDS_WR3_CheckComponentsAndParts(module, false));
            Include(new SDS_WR3_CheckStickerComponentsAndParts(module, true));
        }

    }

    #region
    // CSDS 3.2.2 - V3.13.4.05

    public class SDS_MHLegalStatusUponArrivalToED_Edits : cEdits
    {
        /// <summary>
        /// Single-rule set. Like every inclusion in this region, the rule is passed false.
        /// </summary>
        public SDS_MHLegalStatusUponArrivalToED_Edits(IModule module)
        {
            Include(new SDS_MentalHealthLegalStatusUponArrivalToEd_15_15_05a(module, false));
        }

    }



    public class SDS_MHLegalStatusAtAdmission_Edits : cEdits
    {
        public SDS_MHLegalStatusAtAdmission_Edits(IModule module)
        {
            Include(new SDS_MentalHealthLegalStatusAtAdmission_15_16_05(module, false));

        }

    }

    /// <summary>
    /// Each restraint-type set includes its own 15_17_05 and 15_17_16 type rules plus the matching
    /// frequency rules 15_18_05_A, _B and 15_18_16. This set also includes the 02 type 15_17_16
    /// rule.
    /// </summary>
    public class SDS_MHRestraintType01_Edits : cEdits
    {
        public SDS_MHRestraintType01_Edits(IModule module)
        {
            Include(new SDS_MentalHealthTypeOfRestraint01_15_17_05(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint01_15_17_16(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));

            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
        }
    }

    /// <summary>
    /// Includes only its own 02 type rules, with no type rule of another number.
    /// </summary>
    public class SDS_MHRestraintType02_Edits : cEdits
    {
        public SDS_MHRestraintType02_Edits(IModule module)
        {
            Include(new SDS_MentalHealthTypeOfRestraint02_15_17_05(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));

            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
        }

    }

    /// <summary>
    /// Also includes the 02 type 15_17_16 rule, listed before its own 03 one.
    /// </summary>
    public class SDS_MHRestraintType03_Edits : cEdits
    {
        public SDS_MHRestraintType03_Edits(IModule module)
        {
            Include(new SDS_MentalHealthTypeOfRestraint03_15_17_05(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint03_15_17_16(module, false));

            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
        }

    }

    /// <summary>
    /// Also includes the 03 type 15_17_16 rule, listed before its own 04 one.
    /// </summary>
    public class SDS_MHRestraintType04_Edits : cEdits
    {
        public SDS_MHRestraintType04_Edits(IModule module)
        {
            Include(new SDS_MentalHealthTypeOfRestraint04_15_17_05(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint03_15_17_16(module, false));
            Include(new SDS_MentalHealthTypeOfRestraint04_15_17_16(module, false));

            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
        }
    }
    /// <summary>
    /// Holds only the three 01 frequency rules, the same ones SDS_MHRestraintType01_Edits lists
    /// after its type rules.
    /// </summary>
    public class SDS_MHFrequencyOfRestraint01_Edits : cEdits
    {
        public SDS_MHFrequencyOfRestraint01_Edits(IModule module)
        {
            // Set34typeofrestraintType01thenrequired_15.18.05.A
            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_A(module, false));
            // Set34typeofrestraintType02thenrequired_15.18.05.B
            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_05_B(module, false));
            // Set34typeofrestraintUnabletoobtainthennotrequired_15.18.16
            Include(new SDS_MentalHealthFrequencyOfRestraintUse01_15_18_16(module, false));
        }
    }

    /// <summary>
    /// Unlike the 01 frequency set, this one starts with the 02 type 15_17_16 rule. The 03 and 04
    /// frequency sets below follow the same shape with their own numbers.
    /// </summary>
    public class SDS_MHFrequencyOfRestraint02_Edits : cEdits
    {
        public SDS_MHFrequencyOfRestraint02_Edits(IModule module)
        {
            // Set35typeofrestraintType01thenrequired_15.18.16
            Include(new SDS_MentalHealthTypeOfRestraint02_15_17_16(module, false));
            // Set36typeofrestraintType02thenrequired_15.18.05_A
            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_A(module, false));
            // Set36typeofrestraintType03thenrequired_15.18.05_B
            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_05_B(module, false));
            // Set36typeofrestraintUnabletoobtainthennotrequired_15.18.16
            Include(new SDS_MentalHealthFrequencyOfRestraintUse02_15_18_16(module, false));
        }
    }

    public class SDS_MHFrequencyOfRestraint03_Edits : cEdits
    {
        public SDS_MHFrequencyOfRestraint03_Edits(IModule module)
        {
            // Set37typeofrestraintType01thenrequired_15.18.16
            Include(new SDS_MentalHealthTypeOfRestraint03_15_17_16(module, false));
            // Set38typeofrestraintType02thenrequired_15.18.05_A
            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_A(module, false));
            // Set38typeofrestraintType03thenrequired_15.18.05_B
            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_05_B(module, false));
            // Set38typeofrestraintUnabletoobtainthennotrequired_15.18.16
            Include(new SDS_MentalHealthFrequencyOfRestraintUse03_15_18_16(module, false));
        }
    }

    public class SDS_MHFrequencyOfRestraint04_Edits : cEdits
    {
        public SDS_MHFrequencyOfRestraint04_Edits(IModule module)
        {
            // Set39typeofrestraintType01thenrequired_15.18.16
            Include(new SDS_MentalHealthTypeOfRestraint04_15_17_16(module, false));
            // Set40typeofrestraintType02thenrequired_15.18.05_A
            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_A(module, false));
            // Set40typeofrestraintType03thenrequired_15.18.05_B
            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_05_B(module, false));
            // Set40typeofrestraintUnabletoobtainthennotrequired_15.18.16
            Include(new SDS_MentalHealthFrequencyOfRestraintUse04_15_18_16(module, false));
        }

    }

    /// <summary>
    /// Single rule, passed false like the rest of this region.
    /// </summary>
    public class SDS_IndigenousIdentity_Edits : cEdits
    {
        public SDS_IndigenousIdentity_Edits(IModule module)
        {
            // Patient Indigenous Identity
            Include(new SDS_IndigenousIdentity_03_31_05A(module, false));
        }

    }
    

    /// <summary>
    /// Single rule, passed false like the rest of this region.
    /// </summary>
    public class SDS_RacializedGroups_Edits : cEdits
    {
        public SDS_RacializedGroups_Edits(IModule module)
        {
            // Patient Racialized Groups
            Include(new SDS_RacializedGroups_03_32_05A(module, false));
        }

    }

    #endregion
}
