using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // Rules the NACRS edit classes call but no class in the repo declares or implements (no year has them).
    // Declared here from their callers as empty virtual rules, as done for the abstract rules no year
    // implements (see NACRS_EditMethodsBase.Edits.cs): they raise nothing until a year overrides them.
    public abstract partial class NACRS_EditMethodsBase
    {
        public virtual void AdmitViaAmbulance_1401(IMessages messages, string nacrsThresholdDefault, IFieldEdit admitAmbulance) { }
        public virtual void AutologousBloodTransfusion_6302(IMessages messages, string nacrs_ActivityCode, IFieldEdit autologousTransfusion) { }
        public virtual void AutologousBloodTransfusion_6303(IMessages messages, string nacrs_ActivityCode, IFieldEdit autologousTransfusion) { }
        public virtual void InterventionCode_4708(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, List<IFieldEdit> problemCodes) { }
        public virtual void InterventionCode_47a06(IMessages messages, int occurrenceNumber, int value, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionCode_47a07(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes) { }
        public virtual void InterventionCode_47a08(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender) { }
        public virtual void InterventionCode_47a12(IMessages messages, int occurrenceNumber, List<IFieldEdit> interventionCodes, IFieldEdit gender) { }
        public virtual void MainIntervention_4601(IMessages messages, string clientID, IFieldEdit interventionCode, List<IFieldEdit> interventionCodes) { }
        public virtual void MainProblemType_CheckM(IMessages messages, IFieldEdit problemCode, IFieldEdit problemType) { }
        public virtual void OtherProblemType_ChkM(IMessages messages, int occurrenceNumber, List<IFieldEdit> problemTypes) { }
        public virtual void PreviousTermDeliveries_6901(IMessages messages, string nacrs_ActivityCode, string hsp_Arrival_dt, IFieldEdit numberPreviousTermDeliveries, IFieldEdit reportingProvince) { }
        public virtual void PreviousTermDeliveries_6902(IMessages messages, string nacrs_ActivityCode, IFieldEdit numberPreviousPreTermDeliveries) { }
        public virtual void ProblemCode_4511_2018(IMessages messages, string yearQuarter, IFieldEdit problemCode, List<IFieldEdit> problemCodes, IFieldEdit visitDisposition, IFieldEdit oohIndicator, List<IFieldEdit> interventionCodes) { }
        public virtual void ProblemCode_45a37(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a38(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a42(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void ProblemCode_45a45(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes, List<IFieldEdit> interventionCodes) { }
        public virtual void ProblemCode_45a46(string clientID, IMessages messages, int occurrenceNumber, List<IFieldEdit> problemCodes) { }
        public virtual void SubmissionLevelCode_12801(IMessages messages, string userDefinedElement13, IFieldEdit submissionLevelCode) { }
        public virtual void TransfusedOtherBloodComponents_6203(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodProducts) { }
        public virtual void UnitAlbumin_6702(IMessages messages, string nacrs_ActivityCode, IFieldEdit albuminUnit) { }
        public virtual void UnitAlbumin_6705(IMessages messages, string nacrs_ActivityCode, IFieldEdit albuminUnit, IFieldEdit albumin) { }
        public virtual void UnitOtherBlood_6802(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodUnit) { }
        public virtual void UnitOtherBlood_6805(IMessages messages, string nacrs_ActivityCode, IFieldEdit otherBloodUnit, IFieldEdit otherBloodProducts) { }
        public virtual void UnitPlasma_6602(IMessages messages, string nacrs_ActivityCode, IFieldEdit plasmaUnit) { }
        public virtual void UnitPlasma_6605(IMessages messages, string nacrs_ActivityCode, IFieldEdit plasmaUnit, IFieldEdit plasma) { }
        public virtual void UnitPlatelets_6502(IMessages messages, string nacrs_ActivityCode, IFieldEdit plateletsUnit) { }
        public virtual void UnitPlatelets_6505(IMessages messages, string nacrs_ActivityCode, IFieldEdit plateletsUnit, IFieldEdit platelets) { }
        public virtual void UnitRedBloodCells_6402(IMessages messages, string nacrs_ActivityCode, IFieldEdit redBloodUnit) { }
        public virtual void UnitRedBloodCells_6405(IMessages messages, string nacrs_ActivityCode, IFieldEdit redBloodUnit, IFieldEdit redBloodCell) { }
    }
}
