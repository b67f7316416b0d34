/*
 * Assembles the largest of these sets, 85 edits, each a new rule object from the same module
 * handed to Include, which the class gets from cEdits, in the written order. The flag is false for
 * every rule except these, which take true: the intervention-code rules 4708, 47a10, W47a03,
 * 47a13, W4602, 4617, 4618 and 4619, and NACRS_MainInterventionStartDate_10905. Several of those
 * take false in other sets, and some problem rules go the other way. The same class can therefore
 * carry opposite flags depending on which set built it.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_Edits : cEdits
    {
        /// <summary>
        /// module reaches each rule constructor unchanged, and no null test is made here.
        /// </summary>
        public NACRS_ProblemCode_Edits(IModule module)
        {
            // NACRS_ProblemPrefix_Edits also includes this rule, with false.
            Include(new NACRS_ProblemPrefix_43a06(module, false));
            Include(new NACRS_MainProblem_4412(module, false));
            Include(new NACRS_ProblemCode_45a06(module, false));
            Include(new NACRS_ProblemCode_45a08(module, false));
            Include(new NACRS_ProblemCode_45a09(module, false));
            Include(new NACRS_ProblemCode_45a10(module, false));
            Include(new NACRS_ProblemCode_45a14(module, false));
            Include(new NACRS_ProblemCode_45a17(module, false));
            Include(new NACRS_MainProblem_4416(module, false));
            Include(new NACRS_MainProblem_4417(module, false));
            Include(new NACRS_MainProblem_4420(module, false));
            Include(new NACRS_MainProblem_4421(module, false));
            Include(new NACRS_MainProblem_4422(module, false));
            Include(new NACRS_ProblemCode_45a18(module, false));
            Include(new NACRS_ProblemCode_45a19(module, false));
            Include(new NACRS_MainProblem_4429(module, false));
            Include(new NACRS_MainProblem_4433(module, false));
            Include(new NACRS_MainProblem_4434(module, false));
            Include(new NACRS_ProblemCode_45a35(module, false));
            Include(new NACRS_ProblemCode_45a36(module, false));
            Include(new NACRS_ProblemCode_45a42(module, false));
            Include(new NACRS_ProblemCode_45a43(module, false));
            // False here but true in NACRS_InterventionCode_Edits.
            Include(new NACRS_ProblemCode_45a45(module, false));
            Include(new NACRS_ProblemCode_45a46(module, false));
            Include(new NACRS_ProblemCode_4509(module, false));
            Include(new NACRS_ProblemCode_4511(module, false));
            Include(new NACRS_ProblemCode_45a15(module, false));
            Include(new NACRS_ProblemCode_45a16(module, false));
            Include(new NACRS_ProblemCode_45a20(module, false));
            Include(new NACRS_ProblemCode_45a25(module, false));
            Include(new NACRS_ProblemCode_45a30(module, false));
            Include(new NACRS_ProblemCode_45a32(module, false));
            Include(new NACRS_ProblemCode_45a37(module, false));
            Include(new NACRS_ProblemCode_45a38(module, false));
            Include(new NACRS_ProblemCode_45a47(module, false));
            // These four intervention rules take true here, while NACRS_InterventionCode_Edits
            // includes them with false.
            Include(new NACRS_InterventionCode_4708(module, true));
            Include(new NACRS_InterventionCode_47a10(module, true));
            Include(new NACRS_InterventionCode_W47a03(module, true));
            Include(new NACRS_InterventionCode_47a13(module, true));
            Include(new NACRS_MainLocationAttribute_4907(module, false));
            // The same six rules, in the same order and all false, make up the whole of
            // NACRS_ProblemType_Edits.
            Include(new NACRS_PreviousTermDeliveries_6901(module, false));
            Include(new NACRS_PreviousPreTermDeliveries_7001(module, false));
            Include(new NACRS_PreviousSpontaneousAbortions_7101(module, false));
            Include(new NACRS_PreviousTherapeuticAbortions_7201(module, false));
            Include(new NACRS_GestationalAge_7301(module, false));
            Include(new NACRS_DateLastMenses_7401(module, false));
            Include(new NACRS_GlasgowComaScale_10001(module, false));
            Include(new NACRS_GlasgowComaScale_10003(module, false));
            Include(new NACRS_SeatbeltIndicator_10101(module, false));
            Include(new NACRS_SeatbeltIndicator_10104(module, false));
            Include(new NACRS_HelmetIndicator_10201(module, false));
            // These three cluster rules, and 127a12, 12708, W127a09 and W127a10 further down, are
            // shared with NACRS_ProblemCluster_Edits.
            Include(new NACRS_ProblemCluster_127a03(module, false));
            Include(new NACRS_ProblemCluster_127a04(module, false));
            Include(new NACRS_ProblemCluster_127a07(module, false));
            Include(new NACRS_ProblemCode_W4402(module, false));
            Include(new NACRS_ProblemCode_W4403(module, false));
            Include(new NACRS_ProblemCode_W4404(module, false));
            Include(new NACRS_ProblemCode_W4405(module, false));
            Include(new NACRS_ProblemCode_W4407(module, false));
            Include(new NACRS_ProblemCode_W4408(module, false));
            Include(new NACRS_ProblemCode_W45a04(module, false));
            Include(new NACRS_ProblemCode_W45a06(module, false));
            // Both take true here. W4602 is false in NACRS_InterventionCode_Edits, and
            // MainInterventionStartDate_10905 is false in NACRS_InterventionStartDate_Edits.
            Include(new NACRS_InterventionCode_W4602(module, true));
            Include(new NACRS_MainInterventionStartDate_10905(module, true));
            // False here and in NACRS_ProblemPrefix_Edits, but true in
            // NACRS_InterventionCode_Edits.
            Include(new NACRS_ON_ProblemPrefix_4308(module, false));
            Include(new NACRS_NS_ProblemCode_4512(module, false));
            Include(new NACRS_ProblemMaxOccurrence_ATW4400011(module, false));
            Include(new NACRS_ProblemCluster_127a12(module, false));
            Include(new NACRS_ProblemCode_12708(module, false));
            // This set includes VisitDisposition_3505, whereas the intervention sets include 3506
            // and the provider sets include 3504.
            Include(new NACRS_VisitDisposition_3505(module, false));
            // True here. NACRS_InterventionCode_Edits builds the same three with false, and
            // NACRS_ProblemPrefix_Edits builds 4618 with true.
            Include(new NACRS_InterventionCode_4617(module, true));
            Include(new NACRS_InterventionCode_4618(module, true));
            Include(new NACRS_InterventionCode_4619(module, true));
            Include(new NACRS_ProblemCluster_W127a09(module, false));
            Include(new NACRS_ProblemCluster_W127a10(module, false));
            // 4452 takes false here and in NACRS_ProblemPrefix_Edits but true in
            // NACRS_InterventionCode_Edits. 4453 and 4456 are not in NACRS_ProblemPrefix_Edits.
            Include(new NACRS_ProblemCode_4452(module, false));
            Include(new NACRS_ProblemCode_4453(module, false));
            Include(new NACRS_ProblemCode_4454(module, false));
            Include(new NACRS_ProblemCode_4455(module, false));
            // These three paired-name rules, along with 4452, 4454 and 4455, are also built with
            // false by NACRS_ProblemPrefix_Edits.
            Include(new NACRS_ProblemCode_45a50_45i50(module, false));
            Include(new NACRS_ProblemCode_45a51_45i51(module, false));
            Include(new NACRS_ProblemCode_45a52_45i52(module, false));
            Include(new NACRS_ProblemCode_4456(module, false));
            Include(new NACRS_ProblemCode_45a53(module, false));
            Include(new NACRS_ProblemCode_45a54(module, false));
            
        }
    }
}
