/*
 * Defines eleven payer collections, one for each type in IRRS_LTC_RFP_Helper's list. Every
 * constructor here runs the same two steps. First the shared helper adds the discharge assessment
 * and discharge tracking type states. Then the constructor includes the single RFP state the class
 * is named after. So each collection holds three states, with the two discharge types first.
 */
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The template for every class in this file: only the final Include line differs between them.
    /// </summary>
    public class IRRS_LTC_RFP_CanRes_InsurPay_States : cStates
    {
        public IRRS_LTC_RFP_CanRes_InsurPay_States(IModule module) : base()
        {
            // Run before the payer state so that the discharge type states come first. Skipping it
            // would leave the payer state without the discharge types in its collection.
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_CanRes_InsurPay(module, false));
        }
    }

    public class IRRS_LTC_RFP_CanRes_PublicTrustee_States : cStates
    {
        public IRRS_LTC_RFP_CanRes_PublicTrustee_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_CanRes_PublicTrustee(module, false));
        }
    }

    public class IRRS_LTC_RFP_CanRes_SelfPay_States : cStates
    {
        public IRRS_LTC_RFP_CanRes_SelfPay_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_CanRes_SelfPay(module, false));
        }
    }

    public class IRRS_LTC_RFP_Fed_FNIHB_States : cStates
    {
        public IRRS_LTC_RFP_Fed_FNIHB_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Fed_FNIHB(module, false));
        }
    }

    /// <summary>
    /// Fed_OTH and the Prov_OTH collection below hold different states, even though their names
    /// differ only in the prefix.
    /// </summary>
    public class IRRS_LTC_RFP_Fed_OTH_States : cStates
    {
        public IRRS_LTC_RFP_Fed_OTH_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Fed_OTH(module, false));
        }
    }

    public class IRRS_LTC_RFP_Fed_VAC_States : cStates
    {
        public IRRS_LTC_RFP_Fed_VAC_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Fed_VAC(module, false));
        }
    }

    /// <summary>
    /// Its state is the last entry in IRRS_LTC_RFP_Helper's list, but the order here does not
    /// depend on that list.
    /// </summary>
    public class IRRS_LTC_RFP_OthCntry_SelfPay_States : cStates
    {
        public IRRS_LTC_RFP_OthCntry_SelfPay_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_OthCntry_SelfPay(module, false));
        }
    }

    public class IRRS_LTC_RFP_Prov_OTH_States : cStates
    {
        public IRRS_LTC_RFP_Prov_OTH_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Prov_OTH(module, false));
        }
    }

    public class IRRS_LTC_RFP_Prov_This_States : cStates
    {
        public IRRS_LTC_RFP_Prov_This_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Prov_This(module, false));
        }
    }

    /// <summary>
    /// Same three-state shape, ending with the unknown payer state.
    /// </summary>
    public class IRRS_LTC_RFP_Unknown_States : cStates
    {
        public IRRS_LTC_RFP_Unknown_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_Unknown(module, false));
        }
    }

    /// <summary>
    /// Last of the eleven payer collections. A new RFP type needs a collection like this one and,
    /// to reach the discharge collections, an entry in IRRS_LTC_RFP_Helper, because those
    /// collections take their payer states only from that helper.
    /// </summary>
    public class IRRS_LTC_RFP_WCBWSIB_States : cStates
    {
        public IRRS_LTC_RFP_WCBWSIB_States(IModule module) : base()
        {
            IRRS_LTC_DischargeAssessment_DischargeTrackingStates_Helper.IncludeAllDischargeAssessment_DischargeTrackingStates(this, module);
            Include(new IRRS_LTC_RFP_WCBWSIB(module, false));
        }
    }
}
