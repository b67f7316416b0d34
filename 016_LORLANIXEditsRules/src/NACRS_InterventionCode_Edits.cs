/*
 * Builds the largest intervention rule set, 65 edits. Each is a new rule object created from the
 * same module and handed to Include, which the class gets from cEdits, in the order written. The
 * second argument is true for NACRS_ProblemCode_45a45 and _4452, the three ProjectField rules and
 * NACRS_ON_ProblemPrefix_4308. It is also true for the trailing Side, Cement, Component,
 * Manufacturer, ProductNum and LotNum block and for the final 47a06 rule, and false for everything
 * else. Many of these classes are also built by narrower sets, sometimes with the opposite flag.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionCode_Edits : cEdits
    {
        /// <summary>
        /// module is forwarded unchanged to every rule constructor, and nothing here tests it for
        /// null.
        /// </summary>
        public NACRS_InterventionCode_Edits(IModule module)
        {
            Include(new NACRS_MainProblem_4433(module, false));
            Include(new NACRS_MainProblem_4434(module, false));
            // Takes true here, while NACRS_ProblemCode_Edits includes the same class with false,
            // so weigh both sets before changing either flag.
            Include(new NACRS_ProblemCode_45a45(module, true));
            Include(new NACRS_MainIntervention_4601(module, false));
            Include(new NACRS_InterventionCode_47a08(module, false));
            Include(new NACRS_InterventionCode_47a12(module, false));
            Include(new NACRS_InterventionCode_47a07(module, false));
            // From here through 47a13 the intervention-code rules take false, whereas
            // NACRS_ProblemCode_Edits builds 4708, 47a10, W47a03 and 47a13 with true.
            Include(new NACRS_InterventionCode_4708(module, false));
            Include(new NACRS_InterventionCode_47a10(module, false));
            Include(new NACRS_InterventionCode_47a11(module, false));
            Include(new NACRS_InterventionCode_W47a03(module, false));
            Include(new NACRS_InterventionCode_47a13(module, false));
            Include(new NACRS_StatusAttribute_48a05(module, false));
            Include(new NACRS_LocationAttribute_49a05(module, false));
            Include(new NACRS_MainLocationAttribute_4907(module, false));
            Include(new NACRS_ExtentAttribute_50a05(module, false));
            Include(new NACRS_InterventionDuration_51a05(module, false));
            Include(new NACRS_MainInterventionLocationCode_5201(module, false));
            Include(new NACRS_InterventionLocationCode_52a05(module, false));
            Include(new NACRS_AnaestheticTechnique_5301(module, false));
            Include(new NACRS_OutHospitalIndicator_55a05(module, false));
            // These six rules, for previous deliveries, abortions, gestational age and last
            // menses, also appear in the same order and with false in NACRS_ProblemCode_Edits and
            // NACRS_ProblemType_Edits.
            Include(new NACRS_PreviousTermDeliveries_6901(module, false));
            Include(new NACRS_PreviousPreTermDeliveries_7001(module, false));
            Include(new NACRS_PreviousSpontaneousAbortions_7101(module, false));
            Include(new NACRS_PreviousTherapeuticAbortions_7201(module, false));
            Include(new NACRS_GestationalAge_7301(module, false));
            Include(new NACRS_DateLastMenses_7401(module, false));
            // Every ProjectField rule in this set takes true.
            Include(new NACRS_ProjectField2_80a06(module, true));
            Include(new NACRS_ProjectField16_161a07(module, true));
            Include(new NACRS_InterventionCode_W4602(module, false));
            Include(new NACRS_InterventionCode_W4603(module, false));
            Include(new NACRS_InterventionCode_W47a01(module, false));
            Include(new NACRS_ProjectField2_147a06(module, true));
            // True here, but false in NACRS_ProblemCode_Edits and NACRS_ProblemPrefix_Edits.
            Include(new NACRS_ON_ProblemPrefix_4308(module, true));
            Include(new NACRS_ProblemCode_4511(module, false));
            Include(new NACRS_InterventionMaxOccurrence_ATW4600002(module, false));
            Include(new NACRS_InterventionAttributeLocation_4908(module, false));
            Include(new NACRS_InterventionAttributeStatus_4809(module, false));
            // 4617, 4618 and 4619 take false here and true in NACRS_ProblemCode_Edits, and 4618 is
            // also true in NACRS_ProblemPrefix_Edits.
            Include(new NACRS_InterventionCode_4617(module, false));
            Include(new NACRS_InterventionCode_4618(module, false));
            Include(new NACRS_InterventionCode_4619(module, false));
            // True here, and false in NACRS_ProblemCode_Edits and NACRS_ProblemPrefix_Edits.
            Include(new NACRS_ProblemCode_4452(module, true));
            // NACRS_InterventionAttributeStatus_Edits also includes this rule, with false.
            Include(new NACRS_VisitDisposition_3506(module, false));
            // From here to the end of the constructor every rule takes true. The two Side rules
            // J02A04 and J02A05 are also true in NACRS_InterventionLocationCode_Edits.
            Include(new NACRS_Side_J02A01(module, true));
            Include(new NACRS_Side_J02B01(module, true));
            Include(new NACRS_Side_J0203(module, true));
            Include(new NACRS_Side_J02A04(module, true));
            Include(new NACRS_Side_J02A05(module, true));
            Include(new NACRS_Cement_J03A01(module, true));
            Include(new NACRS_CementStickerInfo_J03A02(module, true));
            Include(new NACRS_CementOther_J04A01(module, true));
            Include(new NACRS_CementOther_J04A02(module, true));
            Include(new NACRS_CementProductNum_J05A01(module, true));
            Include(new NACRS_CementLotNum_J06A01(module, true));
            Include(new NACRS_Component_J07A01(module, true));
            Include(new NACRS_Component_J07A02(module, true));
            Include(new NACRS_Manufacturer_J080107(module, true));
            Include(new NACRS_Manufacturer_J080109(module, true));
            Include(new NACRS_Manufacturer_J080102(module, true));
            Include(new NACRS_Manufacturer_J080108(module, true));
            Include(new NACRS_ManufacturerOther_J090106(module, true));
            Include(new NACRS_ManufacturerOther_J090107(module, true));
            Include(new NACRS_ProductNum_J100105(module, true));
            Include(new NACRS_LotNum_J110105(module, true));
            Include(new NACRS_InterventionCode_47a06(module, true));
        }
    }
}
