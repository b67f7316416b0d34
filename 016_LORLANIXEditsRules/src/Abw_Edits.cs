/*
 * Builds fixed groupings of edit objects for cEdits subclasses. Each constructor creates a
 * hard-coded list of edit classes and hands every new object to the inherited Include. Each edit
 * receives the module the constructor was given, plus a boolean that is false in all but three
 * calls, noted where they occur. A grouping's contents and the order of its Include calls are
 * fixed at construction. Many edit classes appear in several groupings, but because every call
 * uses new, each grouping builds and owns its own instances rather than sharing one object.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// At six edits, this is the largest of the seven blood groupings.
    /// SDS_TransfusionIndicator_17_01_05_C and SDS_TransfusionIndicator_17_01_16 are included by no
    /// other class here. It also includes SDS_AutoTransfusion_17_07_05_A, which
    /// SDS_AutoTransfusion_Edits includes as well.
    /// </summary>
    public class SDS_TransfusionIndicator_Edits : cEdits
    {
        /// <summary>
        /// The module argument is not checked here. It is passed unchanged to all six edit
        /// constructors, so every edit in this grouping holds the same module reference.
        /// </summary>
        public SDS_TransfusionIndicator_Edits(IModule module)
        {
            // SDS_BloodArea_17_00_51 is the first Include in each of the seven blood groupings,
            // from this class through SDS_AutoTransfusion_Edits, and each grouping gets its own
            // instance.
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_C(module, false));
            Include(new SDS_TransfusionIndicator_17_01_16(module, false));
            Include(new SDS_AutoTransfusion_17_07_05_A(module, false));
        }
    }
    /// <summary>
    /// The RedBloodCell, Platelets, Plasma, Albumin and OtherBlood groupings share one four-edit
    /// shape: the blood area edit, the _A and _B SDS_TransfusionIndicator_17_01_05 edits, then one
    /// edit found in no other grouping.
    /// </summary>
    public class SDS_RedBloodCell_Edits : cEdits
    {
        public SDS_RedBloodCell_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            // SDS_RedBloodCells_17_02_05 is the one slot that differs from the other four-edit
            // blood groupings.
            Include(new SDS_RedBloodCells_17_02_05(module, false));
        }
    }
    /// <summary>
    /// Same four-edit shape as SDS_RedBloodCell_Edits; only the final Include differs.
    /// </summary>
    public class SDS_Platelets_Edits : cEdits
    {
        public SDS_Platelets_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            // SDS_Platelets_17_03_05 is included nowhere else, so changes to it affect only this
            // grouping.
            Include(new SDS_Platelets_17_03_05(module, false));
        }
    }
    /// <summary>
    /// Same four-edit shape as SDS_RedBloodCell_Edits, ending with SDS_Plasma_17_04_05.
    /// </summary>
    public class SDS_Plasma_Edits : cEdits
    {
        public SDS_Plasma_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            Include(new SDS_Plasma_17_04_05(module, false));
        }
    }
    /// <summary>
    /// Same four-edit shape as SDS_RedBloodCell_Edits, ending with SDS_Albumin_17_05_05.
    /// </summary>
    public class SDS_Albumin_Edits : cEdits
    {
        public SDS_Albumin_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            Include(new SDS_Albumin_17_05_05(module, false));
        }
    }
    /// <summary>
    /// Same four-edit shape as SDS_RedBloodCell_Edits, ending with SDS_OtherBlood_17_06_05.
    /// </summary>
    public class SDS_OtherBlood_Edits : cEdits
    {
        public SDS_OtherBlood_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_A(module, false));
            Include(new SDS_TransfusionIndicator_17_01_05_B(module, false));
            Include(new SDS_OtherBlood_17_06_05(module, false));
        }
    }
    /// <summary>
    /// Unlike the other blood groupings, it includes neither SDS_TransfusionIndicator_17_01_05
    /// edit. It holds only three: the shared blood area edit and the _A and _B
    /// SDS_AutoTransfusion_17_07_05 edits.
    /// </summary>
    public class SDS_AutoTransfusion_Edits : cEdits
    {
        public SDS_AutoTransfusion_Edits(IModule module)
        {
            Include(new SDS_BloodArea_17_00_51(module, false));
            Include(new SDS_AutoTransfusion_17_07_05_A(module, false));
            // SDS_AutoTransfusion_17_07_05_B is included only here, while the _A variant also
            // appears in SDS_TransfusionIndicator_Edits.
            Include(new SDS_AutoTransfusion_17_07_05_B(module, false));
        }
    }

    /// <summary>
    /// Holds 31 edits in a layout that the pre-term, spontaneous and therapeutic groupings also
    /// follow. The layout is: the class's own 10 and 05_A edits, a shared _B block, more of its own
    /// edits, a shared _D block, more of its own edits, a shared _F block, its 51 edits, two
    /// SDS_MB_ edits, and finally 10_D.
    /// </summary>
    public class SDS_PrevTermDelivery_Edits : cEdits
    {
        /// <summary>
        /// All 31 objects are created when this constructor runs, each with the same module and the
        /// flag false.
        /// </summary>
        public SDS_PrevTermDelivery_Edits(IModule module)
        {
            // 18.1
            Include(new SDS_PreviousTermDeliveries_18_01_10_A(module, false));
            // Together with the 18_01_10_A edit above, these open the grouping with its own 10
            // edits before 05_A and 04_A.
            Include(new SDS_PreviousTermDeliveries_18_01_10_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_10_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_04_A(module, false));
            // This five-edit _B block, 18_01 through 18_05 in that order, is repeated in all five
            // previous-history groupings. Editing the block in one grouping does not change the
            // other four.
            Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            // The class's own 05_C and 04_B edits sit between the _B and _D blocks, the same slot
            // the other groupings use for their own 05_C edit and its partner.
            Include(new SDS_PreviousTermDeliveries_18_01_05_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_04_B(module, false));
            // This _D block also ends with SDS_GestationalAge_18_06_05_D. It appears in the term,
            // pre-term, spontaneous, therapeutic and gestational age groupings, but not in
            // SDS_PrevLiveBirths_Edits.
            Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_05_D(module, false));
            // The class's own 05_E and 04_C edits separate the _D block from the _F block.
            Include(new SDS_PreviousTermDeliveries_18_01_05_E(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_04_C(module, false));
            // The _F block always ends with SDS_PreviousLiveBirths_18_05_05_D. It is repeated in
            // every previous-history grouping, but SDS_GestationalAge_Edits does not include it.
            Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            // The four 51 edits and the two SDS_MB_ edits that follow are included only by this
            // grouping.
            Include(new SDS_PreviousTermDeliveries_18_01_51_A(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_51_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_51_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_51_D(module, false));
            Include(new SDS_MB_PreviousTermDeliveries_18_01_05_A(module, false));
            Include(new SDS_MB_PreviousTermDeliveries_18_01_05_B(module, false));
            // 10_D comes last here, well after the 10_A to 10_C edits at the top.
            // SDS_PrevLiveBirths_Edits instead places its own 10_D directly after the _B block.
            Include(new SDS_PreviousTermDeliveries_18_01_10_D(module, false));
        }
    }
    /// <summary>
    /// Mirrors SDS_PrevTermDelivery_Edits slot for slot, with 18_02 replacing 18_01 in the class's
    /// own edits. The shared _B, _D and _F blocks are the same classes in the same order, 31 edits
    /// in all.
    /// </summary>
    public class SDS_PrevPreTermDelivery_Edits : cEdits
    {
        public SDS_PrevPreTermDelivery_Edits(IModule module)
        {
            // 18.2
            Include(new SDS_PreviousPreTermDeliveries_18_02_10_A(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_10_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_10_C(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_04_A(module, false));
            // Same _B block as in SDS_PrevTermDelivery_Edits, built again as separate instances.
            Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_C(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_04_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_05_D(module, false));
            // The class's own 05_E and 04_C edits, in the same slot the term grouping uses for its
            // 18_01 counterparts.
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_E(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_04_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            // The four 51 edits and the SDS_MB_ pair belong to this grouping alone.
            Include(new SDS_PreviousPreTermDeliveries_18_02_51_A(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_51_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_51_C(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_51_D(module, false));
            Include(new SDS_MB_PreviousPreTermDeliveries_18_02_05_A(module, false));
            Include(new SDS_MB_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_10_D(module, false));
        }
    }
    /// <summary>
    /// Follows the term grouping's layout with 31 edits. Its own edits use 18_03_53 where the term
    /// grouping uses 18_01_04. The tail has SDS_PreviousSpontaneousAbortions_18_03_52 and three 51
    /// edits instead of four.
    /// </summary>
    public class SDS_PrevSpontAbortions_Edits : cEdits
    {
        public SDS_PrevSpontAbortions_Edits(IModule module)
        {
            // 18.3
            Include(new SDS_PreviousSpontaneousAbortions_18_03_10_A(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_10_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_10_C(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            // The 18_03_53 edits take the positions that the 04 edits hold in the term and
            // pre-term groupings: here, after 05_C and after 05_E.
            Include(new SDS_PreviousSpontaneousAbortions_18_03_53_A(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_C(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_53_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_E(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_53_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            // The 52 edit goes just before the 51 edits. SDS_PrevTherAbortions_Edits puts its
            // 18_04_52 in the same slot.
            Include(new SDS_PreviousSpontaneousAbortions_18_03_52(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_51_A(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_51_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_51_C(module, false));
            Include(new SDS_MB_PreviousSpontaneousAbortions_18_03_05_A(module, false));
            Include(new SDS_MB_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_10_D(module, false));
        }
    }
    /// <summary>
    /// A slot-for-slot copy of SDS_PrevSpontAbortions_Edits with 18_04 replacing 18_03 in its own
    /// edits: 53 edits where the term grouping has 04, a 52 edit, three 51 edits, and 31 edits in
    /// total.
    /// </summary>
    public class SDS_PrevTherAbortions_Edits : cEdits
    {
        public SDS_PrevTherAbortions_Edits(IModule module)
        {
            // 18.4
            Include(new SDS_PreviousTherapeuticAbortions_18_04_10_A(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_10_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_10_C(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            // 18_04_53_A fills the slot that 18_03_53_A takes in the spontaneous grouping.
            Include(new SDS_PreviousTherapeuticAbortions_18_04_53_A(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_C(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_53_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_E(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_53_C(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            // As in the spontaneous grouping, the 52 edit comes before the three 51 edits.
            Include(new SDS_PreviousTherapeuticAbortions_18_04_52(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_51_A(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_51_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_51_C(module, false));
            Include(new SDS_MB_PreviousTherapeuticAbortions_18_04_05_A(module, false));
            Include(new SDS_MB_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_10_D(module, false));
        }
    }
    /// <summary>
    /// At 20 edits, this is the shortest previous-history grouping. It has the _B and _F blocks but
    /// no _D block, so SDS_GestationalAge_18_06_05_D is not included. It has a single SDS_MB_ edit.
    /// </summary>
    public class SDS_PrevLiveBirths_Edits : cEdits
    {
        public SDS_PrevLiveBirths_Edits(IModule module)
        {
            // 18.5
            Include(new SDS_PreviousLiveBirths_18_05_10_A(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_10_B(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_10_C(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_A(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_51_A(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_B(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_B(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_B(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_B(module, false));
            // SDS_PreviousLiveBirths_18_05_05_B is this class's own family, but it sits inside the
            // shared _B block that the other four groupings also include.
            Include(new SDS_PreviousLiveBirths_18_05_05_B(module, false));
            // Unlike the other previous-history groupings, 10_D comes right after the _B block
            // rather than at the end.
            Include(new SDS_PreviousLiveBirths_18_05_10_D(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_05_C(module, false));
            Include(new SDS_PreviousLiveBirths_18_05_51_B(module, false));
            Include(new SDS_PreviousTermDeliveries_18_01_05_F(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_F(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_F(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_F(module, false));
            // SDS_PreviousLiveBirths_18_05_05_D closes the _F block here and in every grouping
            // that includes that block.
            Include(new SDS_PreviousLiveBirths_18_05_05_D(module, false));
            Include(new SDS_MB_PreviousLiveBirths_18_05_05(module, false));
            // This is the only edit in the grouping built with true. The other true flags here are
            // on the two SDS_DiagnosisCode_10_02_16 edits in SDS_GestationalAge_Edits.
            Include(new SDS_PreviousLiveBirths_18_05_10_E(module, true));
        }
    }
    /// <summary>
    /// Holds 23 edits. The first two, SDS_DiagnosisCode_10_02_16_A and _B, are built with true; the
    /// remaining 21 get false. It includes the shared _D block but neither the _B nor the _F block.
    /// </summary>
    public class SDS_GestationalAge_Edits : cEdits
    {
        public SDS_GestationalAge_Edits(IModule module)
        {
            // 18.6
            Include(new SDS_DiagnosisCode_10_02_16_A(module, true));
            // This edit and the SDS_DiagnosisCode_10_02_16_A edit above are the only objects in
            // this grouping built with true.
            Include(new SDS_DiagnosisCode_10_02_16_B(module, true));
            // The class's own 10, 16, 05 and 04 edits are interleaved rather than grouped by kind:
            // 10_A, 16_A, 05_A, 04, then 10_B, 16_B, 05_B and 05_C.
            Include(new SDS_GestationalAge_18_06_10_A(module, false));
            Include(new SDS_GestationalAge_18_06_16_A(module, false));
            Include(new SDS_GestationalAge_18_06_05_A(module, false));
            Include(new SDS_GestationalAge_18_06_04(module, false));
            Include(new SDS_GestationalAge_18_06_10_B(module, false));
            Include(new SDS_GestationalAge_18_06_16_B(module, false));
            Include(new SDS_GestationalAge_18_06_05_B(module, false));
            Include(new SDS_GestationalAge_18_06_05_C(module, false));
            Include(new SDS_GestationalAge_18_06_51_A(module, false));
            Include(new SDS_GestationalAge_18_06_51_B(module, false));
            // SDS_DateOfMenses_18_08_16 is also included by SDS_LastMensesDate_Edits, so each of
            // the two groupings builds its own instance.
            Include(new SDS_DateOfMenses_18_08_16(module, false));
            // The same five-edit _D block used by the term, pre-term, spontaneous and therapeutic
            // groupings. It ends with SDS_GestationalAge_18_06_05_D, a class of this grouping's
            // own family.
            Include(new SDS_PreviousTermDeliveries_18_01_05_D(module, false));
            Include(new SDS_PreviousPreTermDeliveries_18_02_05_D(module, false));
            Include(new SDS_PreviousSpontaneousAbortions_18_03_05_D(module, false));
            Include(new SDS_PreviousTherapeuticAbortions_18_04_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_05_D(module, false));
            Include(new SDS_GestationalAge_18_06_16_C(module, false));
            Include(new SDS_GestationalAge_18_06_05_E(module, false));
            // The SDS_MB_ edit sits between 05_E and 05_F rather than at the end, as it does in
            // the previous-history groupings.
            Include(new SDS_MB_GestationalAge_18_06_05(module, false));
            Include(new SDS_GestationalAge_18_06_05_F(module, false));
            Include(new SDS_GestationalAge_18_06_05_G(module, false));
        }
    }
    /// <summary>
    /// Holds eight edits: six 10 edits, one 05 edit and one SDS_MB_ edit. None of these classes is
    /// included by any other grouping.
    /// </summary>
    public class SDS_DeliveryTime_Edits : cEdits
    {
        public SDS_DeliveryTime_Edits(IModule module)
        {
            // 18.7
            Include(new SDS_DeliveryTime_18_07_10_A(module, false));
            Include(new SDS_DeliveryTime_18_07_10_B(module, false));
            Include(new SDS_DeliveryTime_18_07_10_C(module, false));
            Include(new SDS_DeliveryTime_18_07_05(module, false));
            Include(new SDS_DeliveryTime_18_07_10_D(module, false));
            Include(new SDS_DeliveryTime_18_07_10_E(module, false));
            // Here the SDS_MB_ edit comes before the last 10 edit, 10_F.
            Include(new SDS_MB_DeliveryTime_18_07_05(module, false));
            Include(new SDS_DeliveryTime_18_07_10_F(module, false));
        }
    }
    /// <summary>
    /// Holds nine SDS_DateOfMenses_18_08 edits. Only 18_08_16 is shared, with
    /// SDS_GestationalAge_Edits.
    /// </summary>
    public class SDS_LastMensesDate_Edits : cEdits
    {
        public SDS_LastMensesDate_Edits(IModule module)
        {
            // 18.8
            Include(new SDS_DateOfMenses_18_08_10_A(module, false));
            Include(new SDS_DateOfMenses_18_08_10_B(module, false));
            Include(new SDS_DateOfMenses_18_08_10_C(module, false));
            Include(new SDS_DateOfMenses_18_08_10_D(module, false));
            Include(new SDS_DateOfMenses_18_08_01(module, false));
            Include(new SDS_DateOfMenses_18_08_16(module, false));
            Include(new SDS_DateOfMenses_18_08_05(module, false));
            Include(new SDS_DateOfMenses_18_08_10_E(module, false));
            Include(new SDS_DateOfMenses_18_08_10_F(module, false));
        }
    }
}
