/*
 * Defines small state collections, each named after one field and built in its constructor from
 * base() and then Include calls in a fixed order. Most hold only the state of their own field. A
 * few add related states: both gender collections hold the identity code and text pair, the sex
 * collection also holds the mammogram state, and the return-date collection starts with the
 * discharge assessment and tracking type states.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The pattern for the one-field collections below: a single new state bound to the module,
    /// with false as its second constructor argument.
    /// </summary>
    public class IRRS_LTC_RegionID_States : cStates
    {
        public IRRS_LTC_RegionID_States(IModule module) : base()
        {
            Include(new IRRS_LTC_RegionID(module, false));
        }
    }

    public class IRRS_LTC_HospitalLink_States : cStates
    {
        public IRRS_LTC_HospitalLink_States(IModule module) : base()
        {
            Include(new IRRS_LTC_HospitalLink(module, false));
        }
    }

    public class IRRS_LTC_AssessmentType_States : cStates
    {
        public IRRS_LTC_AssessmentType_States(IModule module) : base()
        {
            Include(new IRRS_LTC_AssessmentType(module, false));
        }
    }

    public class IRRS_LTC_AssessRefDate_States : cStates
    {
        public IRRS_LTC_AssessRefDate_States(IModule module) : base()
        {
            Include(new IRRS_LTC_AssessRefDate(module, false));
        }
    }

    public class IRRS_LTC_BirthDate_States : cStates
    {
        public IRRS_LTC_BirthDate_States(IModule module) : base()
        {
            Include(new IRRS_LTC_BirthDate(module, false));
        }
    }

    public class IRRS_LTC_CaseRecordNum_States : cStates
    {
        public IRRS_LTC_CaseRecordNum_States(IModule module) : base()
        {
            Include(new IRRS_LTC_CaseRecordNum(module, false));
        }
    }

    /// <summary>
    /// Holds the gender identity code and its free-text state together.
    /// </summary>
    public class IRRS_LTC_GenderId_States : cStates
    {
        public IRRS_LTC_GenderId_States(IModule module) : base()
        {
            Include(new IRRS_LTC_GenderId(module, false));
            Include(new IRRS_LTC_GenderID_Text(module, false));
        }
    }

    /// <summary>
    /// Holds the same two states in the same order as the collection above, so entering from either
    /// field gives the identical pair.
    /// </summary>
    public class IRRS_LTC_GenderID_Text_States : cStates
    {
        public IRRS_LTC_GenderID_Text_States(IModule module) : base()
        {
            Include(new IRRS_LTC_GenderId(module, false));
            Include(new IRRS_LTC_GenderID_Text(module, false));
        }
    }

    public class IRRS_LTC_HealthCareNumber_States : cStates
    {
        public IRRS_LTC_HealthCareNumber_States(IModule module) : base()
        {
            Include(new IRRS_LTC_HealthCareNumber(module, false));
        }
    }

    public class IRRS_LTC_InstitutionNumber_States : cStates
    {
        public IRRS_LTC_InstitutionNumber_States(IModule module) : base()
        {
            Include(new IRRS_LTC_InstitutionNumber(module, false));
        }
    }

    public class IRRS_LTC_MaritalStatus_States : cStates
    {
        public IRRS_LTC_MaritalStatus_States(IModule module) : base()
        {
            Include(new IRRS_LTC_MaritalStatus(module, false));
        }
    }

    public class IRRS_LTC_ProvIssuingHCN_States : cStates
    {
        public IRRS_LTC_ProvIssuingHCN_States(IModule module) : base()
        {
            Include(new IRRS_LTC_ProvIssuingHCN(module, false));
        }
    }

    /// <summary>
    /// Puts the mammogram state in the same collection as sex. This is the only collection in this
    /// file that pairs a field with a differently named one, apart from the discharge types below.
    /// </summary>
    public class IRRS_LTC_Sex_States : cStates
    {
        public IRRS_LTC_Sex_States(IModule module) : base()
        {
            Include(new IRRS_LTC_Sex(module, false));
            Include(new IRRS_LTC_Mammogram(module, false));
        }
    }

    public class IRRS_LTC_SiteIdentifier_States : cStates
    {
        public IRRS_LTC_SiteIdentifier_States(IModule module) : base()
        {
            Include(new IRRS_LTC_SiteIdentifier(module, false));
        }
    }

    /// <summary>
    /// Unlike the other collections here, this one starts with the two discharge type states from
    /// the shared helper and then adds the return date.
    /// </summary>
    public class IRRS_LTC_ReturnDate_States : cStates
    {
        public IRRS_LTC_ReturnDate_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_ReturnDate(module, false));
        }
    }
}
