/*
 * Declares more cStates subclasses whose constructors build fixed lists of DAD_ objects from the
 * given module and pass them to Include in the written order. As in the main-state classes, every
 * object gets false as its second argument and is a new instance per construction. Several project
 * data-field classes carry identical lists: six share one eight-object list and two share an
 * eleven-object list. Each copy has to be edited separately. The four blood-product classes at the
 * end repeat one shape: a base object followed by its Typed, Units and XMatch objects.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    //**************************************************************************************************************
    public class DAD_SCUUnitNumber_States : cStates
    {
        /// <summary>
        /// Nine objects: the eight from DAD_SCUNumber to DAD_SCUDiagCode, which appear in no other
        /// list, plus DAD_DeathInSCU. DAD_DischargeDisposition_States also builds its own
        /// DAD_DeathInSCU.
        /// </summary>
        public DAD_SCUUnitNumber_States(IModule module)
        {
            Include(new DAD_SCUNumber(module, false));
            Include(new DAD_SCUAdmitDate(module, false));
            Include(new DAD_SCUAdmitTime(module, false));
            Include(new DAD_SCUDischargeDate(module, false));
            Include(new DAD_SCUDischargeTime(module, false));
            Include(new DAD_SCUDays(module, false));
            Include(new DAD_SCUHours(module, false));
            Include(new DAD_SCUDiagCode(module, false));
            Include(new DAD_DeathInSCU(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ECTTreatment_States : cStates
    {
        /// <summary>
        /// One object, DAD_NumberECT. DAD_PatientService_States includes both it and
        /// DAD_ECTTreatment.
        /// </summary>
        public DAD_ECTTreatment_States(IModule module)
        {
            Include(new DAD_NumberECT(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectNumber_States : cStates
    {
        /// <summary>
        /// Twenty-four objects, DAD_Question1 to DAD_Question24 in numeric order. This is the only
        /// list that includes DAD_Question1.
        /// </summary>
        public DAD_ProjectNumber_States(IModule module)
        {
            Include(new DAD_Question1(module, false));
            Include(new DAD_Question2(module, false));
            Include(new DAD_Question3(module, false));
            Include(new DAD_Question4(module, false));
            Include(new DAD_Question5(module, false));
            Include(new DAD_Question6(module, false));
            Include(new DAD_Question7(module, false));
            Include(new DAD_Question8(module, false));
            Include(new DAD_Question9(module, false));
            Include(new DAD_Question10(module, false));
            Include(new DAD_Question11(module, false));
            Include(new DAD_Question12(module, false));
            Include(new DAD_Question13(module, false));
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question18(module, false));
            Include(new DAD_Question19(module, false));
            Include(new DAD_Question20(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField1_States : cStates
    {
        /// <summary>
        /// Six objects, DAD_Question2 to DAD_Question7. The data-field classes below each take a
        /// further range of question numbers, and some of those ranges overlap.
        /// </summary>
        public DAD_ProjectDataField1_States(IModule module)
        {
            Include(new DAD_Question2(module, false));
            Include(new DAD_Question3(module, false));
            Include(new DAD_Question4(module, false));
            Include(new DAD_Question5(module, false));
            Include(new DAD_Question6(module, false));
            Include(new DAD_Question7(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField7_States : cStates
    {
        /// <summary>
        /// Four objects, DAD_Question8 to DAD_Question11, continuing directly after the 2 to 7
        /// range of DAD_ProjectDataField1_States.
        /// </summary>
        public DAD_ProjectDataField7_States(IModule module)
        {
            Include(new DAD_Question8(module, false));
            Include(new DAD_Question9(module, false));
            Include(new DAD_Question10(module, false));
            Include(new DAD_Question11(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField11_States : cStates
    {
        /// <summary>
        /// Four objects, DAD_Question12 to DAD_Question15. The next class shifts the range by one
        /// to 13 to 16, so DAD_Question13 to DAD_Question15 are built by both.
        /// </summary>
        public DAD_ProjectDataField11_States(IModule module)
        {
            Include(new DAD_Question12(module, false));
            Include(new DAD_Question13(module, false));
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField12_States : cStates
    {
        /// <summary>
        /// Four objects, DAD_Question13 to DAD_Question16. This is the only data-field list that
        /// stops before DAD_Question17 while starting above 12.
        /// </summary>
        public DAD_ProjectDataField12_States(IModule module)
        {
            Include(new DAD_Question13(module, false));
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField14_States : cStates
    {
        /// <summary>
        /// Eight objects: DAD_Question14 to 17 and DAD_Question21 to 24, skipping 18, 19 and 20.
        /// The Field15, Field21, Field22, Field23 and Field24 classes repeat this exact list, six
        /// copies in all.
        /// </summary>
        public DAD_ProjectDataField14_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField15_States : cStates
    {
        /// <summary>
        /// Identical eight-call list to DAD_ProjectDataField14_States.
        /// </summary>
        public DAD_ProjectDataField15_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField16_States : cStates
    {
        /// <summary>
        /// Eleven objects, the full run DAD_Question14 to DAD_Question24 with 18 to 20 included.
        /// DAD_ProjectDataField17_States has the identical list.
        /// </summary>
        public DAD_ProjectDataField16_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question18(module, false));
            Include(new DAD_Question19(module, false));
            Include(new DAD_Question20(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField17_States : cStates
    {
        /// <summary>
        /// Same eleven calls as the class above. Apart from DAD_ProjectNumber_States, only these
        /// two classes include DAD_Question18, DAD_Question19 and DAD_Question20.
        /// </summary>
        public DAD_ProjectDataField17_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question18(module, false));
            Include(new DAD_Question19(module, false));
            Include(new DAD_Question20(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField21_States : cStates
    {
        /// <summary>
        /// Another copy of the eight-object list of DAD_ProjectDataField14_States.
        /// </summary>
        public DAD_ProjectDataField21_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField22_States : cStates
    {
        /// <summary>
        /// Another copy of the same eight-object list.
        /// </summary>
        public DAD_ProjectDataField22_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField23_States : cStates
    {
        /// <summary>
        /// Another copy of the same eight-object list.
        /// </summary>
        public DAD_ProjectDataField23_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_ProjectDataField24_States : cStates
    {
        /// <summary>
        /// The last of the six copies of the eight-object list.
        /// </summary>
        public DAD_ProjectDataField24_States(IModule module)
        {
            Include(new DAD_Question14(module, false));
            Include(new DAD_Question15(module, false));
            Include(new DAD_Question16(module, false));
            Include(new DAD_Question17(module, false));
            Include(new DAD_Question21(module, false));
            Include(new DAD_Question22(module, false));
            Include(new DAD_Question23(module, false));
            Include(new DAD_Question24(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_BloodTransfusionIndicator_States : cStates
    {
        /// <summary>
        /// Fifteen objects. The first five, DAD_RedBloodCell to DAD_OtherBlood, are also included
        /// by DAD_AdmitCategory_States. The remaining ten, DAD_AutoTransfusion to
        /// DAD_ProteinC_OtherFactors, appear in no other list.
        /// </summary>
        public DAD_BloodTransfusionIndicator_States(IModule module)
        {
            Include(new DAD_RedBloodCell(module, false));
            Include(new DAD_Platelets(module, false));
            Include(new DAD_Plasma(module, false));
            Include(new DAD_Albumin(module, false));
            Include(new DAD_OtherBlood(module, false));
            Include(new DAD_AutoTransfusion(module, false));
            Include(new DAD_CryoprecipitatePlasma(module, false));
            Include(new DAD_CryosupernatantPlasma(module, false));
            Include(new DAD_IVIG_SCIG(module, false));
            Include(new DAD_Fibrinogen(module, false));
            Include(new DAD_PCC(module, false));
            Include(new DAD_FEIBA(module, false));
            Include(new DAD_AntithrombinIII(module, false));
            Include(new DAD_C1Inhibitor(module, false));
            Include(new DAD_ProteinC_OtherFactors(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_RedBloodCells_States : cStates
    {
        /// <summary>
        /// Four objects: DAD_RedBloodCell, which the two lists above also include, then
        /// DAD_RedCellTyped, DAD_RedCellUnits and DAD_RedCellXMatch, which only this class builds.
        /// </summary>
        public DAD_RedBloodCells_States(IModule module)
        {
            Include(new DAD_RedBloodCell(module, false));
            Include(new DAD_RedCellTyped(module, false));
            Include(new DAD_RedCellUnits(module, false));
            Include(new DAD_RedCellXMatch(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_Platelets_States : cStates
    {
        /// <summary>
        /// Same four-object shape for DAD_Platelets: the base object first, then its Typed, Units
        /// and XMatch objects, built only here.
        /// </summary>
        public DAD_Platelets_States(IModule module)
        {
            Include(new DAD_Platelets(module, false));
            Include(new DAD_PlateletsTyped(module, false));
            Include(new DAD_PlateletsUnits(module, false));
            Include(new DAD_PlateletsXMatch(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_Plasma_States : cStates
    {
        /// <summary>
        /// Same four-object shape for DAD_Plasma. The base object is also included by
        /// DAD_AdmitCategory_States and DAD_BloodTransfusionIndicator_States.
        /// </summary>
        public DAD_Plasma_States(IModule module)
        {
            Include(new DAD_Plasma(module, false));
            Include(new DAD_PlasmaTyped(module, false));
            Include(new DAD_PlasmaUnits(module, false));
            Include(new DAD_PlasmaXMatch(module, false));
        }
    }
    //**************************************************************************************************************
    public class DAD_Albumin_States : cStates
    {
        /// <summary>
        /// Same four-object shape for DAD_Albumin. The Typed, Units and XMatch objects appear in no
        /// other list.
        /// </summary>
        public DAD_Albumin_States(IModule module)
        {
            Include(new DAD_Albumin(module, false));
            Include(new DAD_AlbuminTyped(module, false));
            Include(new DAD_AlbuminUnits(module, false));
            Include(new DAD_AlbuminXMatch(module, false));
        }
    }
}
