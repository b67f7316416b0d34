/*
 * Defines state collections, each named after one field and built in its constructor from base()
 * and then Include calls. Most hold only the state of their own field. Some add related states.
 * The bed type, private pay, admitted-from facility and stay-began collections start with the
 * discharge assessment and tracking type states from the shared helper. The program type
 * collection holds both program dates. Each program date collection holds the type and only its
 * own date.
 */
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A one-field collection. The goals-of-care text has its own collection just below and is not
    /// included here.
    /// </summary>
    public class IRRS_LTC_GoalsOfCarePrimary_States : cStates
    {
        public IRRS_LTC_GoalsOfCarePrimary_States(IModule module) : base()
        {
            Include(new IRRS_LTC_GoalsOfCarePrimary(module, false));
        }
    }

    public class IRRS_LTC_ExpressedGoalsOfCare_Text_States : cStates
    {
        public IRRS_LTC_ExpressedGoalsOfCare_Text_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ExpressedGoalsOfCare_Text(module, false));
        }
    }

    public class IRRS_LTC_TimeSinceHospStay_States : cStates
    {
        public IRRS_LTC_TimeSinceHospStay_States(IModule module) : base()
        {
            Include(new IRRS_LTC_TimeSinceHospStay(module, false));
        }
    }

    /// <summary>
    /// The discharge type states are added before bed type, giving a three-state collection.
    /// </summary>
    public class IRRS_LTC_BedType_States : cStates
    {
        public IRRS_LTC_BedType_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_BedType(module, false));
        }
    }

    /// <summary>
    /// Built the same way as the bed type collection: the shared discharge type states first, then
    /// the private pay state.
    /// </summary>
    public class IRRS_LTC_PrivatePayFlag_States : cStates
    {
        public IRRS_LTC_PrivatePayFlag_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_PrivatePayFlag(module, false));
        }
    }

    /// <summary>
    /// The only collection that holds the program type and both dates. The start and end date
    /// collections below each leave out the other date.
    /// </summary>
    public class IRRS_LTC_ProgramType_States : cStates
    {
        public IRRS_LTC_ProgramType_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ProgramType(module, false));
            Include(new IRRS_LTC_ProgramStartDate(module, false));
            Include(new IRRS_LTC_ProgramEndDate(module, false));
        }
    }

    /// <summary>
    /// Holds the program type and the start date, in that order, and no end date.
    /// </summary>
    public class IRRS_LTC_ProgramStartDate_States : cStates
    {
        public IRRS_LTC_ProgramStartDate_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ProgramType(module, false));
            Include(new IRRS_LTC_ProgramStartDate(module, false));
        }
    }

    /// <summary>
    /// Holds the program type and the end date, in that order, and no start date.
    /// </summary>
    public class IRRS_LTC_ProgramEndDate_States : cStates
    {
        public IRRS_LTC_ProgramEndDate_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ProgramType(module, false));
            Include(new IRRS_LTC_ProgramEndDate(module, false));
        }
    }

    public class IRRS_LTC_Unit_MisFuncCentreCode_States : cStates
    {
        public IRRS_LTC_Unit_MisFuncCentreCode_States(IModule module) : base()
        {
            Include(new IRRS_LTC_Unit_MisFuncCentreCode(module, false));
        }
    }

    /// <summary>
    /// The shared discharge type states come ahead of the admitted-from facility number.
    /// </summary>
    public class IRRS_LTC_AdmittedFromFacilityNum_States : cStates
    {
        public IRRS_LTC_AdmittedFromFacilityNum_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_AdmittedFromFacilityNum(module, false));
        }
    }

    public class IRRS_LTC_ControlOverMoveToLTC_States : cStates
    {
        public IRRS_LTC_ControlOverMoveToLTC_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ControlOverMoveToLTC(module, false));
        }
    }

    /// <summary>
    /// Starts from the shared discharge type states and then adds the stay start date and the two
    /// discharge type states by direct Include calls as well.
    /// </summary>
    public class IRRS_LTC_DateStayBegan_States : cStates
    {
        public IRRS_LTC_DateStayBegan_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_DateStayBegan(module, false));
            Include(new IRRS_LTC_DischAssessType(module, false));
            Include(new IRRS_LTC_DischTrackType(module, false));
        }
    }

    /// <summary>
    /// Holds only the first-nations state. The Métis and Inuit states from
    /// IRRS_LTC_IndigenousIdentity_Helper are not added here.
    /// </summary>
    public class IRRS_LTC_FirstNations_States : cStates
    {
        public IRRS_LTC_FirstNations_States(IModule module) : base()
        {
            Include(new IRRS_LTC_FirstNations(module, false));
        }
    }

    public class IRRS_LTC_HistoryMentalIllness_States : cStates
    {
        public IRRS_LTC_HistoryMentalIllness_States(IModule module) : base()
        {
            Include(new IRRS_LTC_HistoryMentalIllness(module, false));
        }
    }

    /// <summary>
    /// A one-field collection, like the mental illness history collection above it.
    /// </summary>
    public class IRRS_LTC_InterpreterNeeded_PrimLang_States : cStates
    {
        public IRRS_LTC_InterpreterNeeded_PrimLang_States(IModule module) : base()
        {
            Include(new IRRS_LTC_InterpreterNeeded_PrimLang(module, false));
        }
    }
}
