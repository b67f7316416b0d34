/*
 * Maps field keys to the calculation steps that follow a change to those fields.
 * ROI_FunctionsFactory.Create picks a cFunctions subclass by key, and each subclass constructor
 * includes its cFunction steps, all built on the same module. Steps are shared across sets: each
 * set that touches items or payments includes ROI_CalculateInvoiceTotal ahead of
 * ROI_CalculatePaymentTotal, because the balance reads the invoice total. Keys with no case yield
 * null.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region Functions Based on Field Keys

    public class ROI_ChartNumber_Functions : cFunctions
    {
        public ROI_ChartNumber_Functions(IModule module)
        {
            Include(new ROI_SetChartPatientInformation(module));
            Include(new ROI_SetAgeInformation(module));
        }
    }

    public class ROI_Requester_Functions : cFunctions
    {
        public ROI_Requester_Functions(IModule module)
        {
            Include(new ROI_SetRequesterInformation(module));
        }
    }

    public class ROI_Contact_Functions : cFunctions
    {
        public ROI_Contact_Functions(IModule module)
        {
            Include(new ROI_SetContactInformation(module));
        }
    }

    public class ROI_RequestType_Functions : cFunctions
    {
        public ROI_RequestType_Functions(IModule module)
        {
            Include(new ROI_SetRequestTypeInformation(module));
            Include(new ROI_DefaultDateTime(module));
        }
    }

    public class ROI_RequestReceivedDate_Functions : cFunctions
    {
        public ROI_RequestReceivedDate_Functions(IModule module)
        {
            // The received date, FK2080404, is this set's own key and feeds age, duration and
            // request number; ROI_SetRequestDuration measures from it.
            Include(new ROI_SetAgeInformation(module));
            Include(new ROI_SetRequestDuration(module));
            Include(new ROI_SetRequestNumber(module));
        }
    }

    public class ROI_SentDate_Functions : cFunctions
    {
        public ROI_SentDate_Functions(IModule module)
        {
            // A new sent date moves the end point, FK2080803, that ROI_SetRequestDuration reads.
            Include(new ROI_SetRequestDuration(module));
        }
    }

    public class ROI_SentItem_Functions : cFunctions
    {
        public ROI_SentItem_Functions(IModule module)
        {
            // ROI_SetSentItemInformation writes FK2080909 and FK2080908 for the chosen item.
            // FK2080909 decides the tax bases in ROI_CalculateInvoiceTotal.
            Include(new ROI_SetSentItemInformation(module));
            Include(new ROI_CalculateInvoiceTotal(module));
            Include(new ROI_CalculatePaymentTotal(module));
        }
    }

    public class ROI_ItemAmount_Functions : cFunctions
    {
        public ROI_ItemAmount_Functions(IModule module)
        {
            // The item amount step comes first because ROI_CalculateInvoiceTotal sums the
            // FK2080910 amounts it writes.
            Include(new ROI_CalculateItemAmount(module));
            Include(new ROI_CalculateInvoiceTotal(module));
            Include(new ROI_CalculatePaymentTotal(module));
        }
    }

    public class ROI_Payment_Functions : cFunctions
    {
        public ROI_Payment_Functions(IModule module)
        {
            Include(new ROI_CalculateInvoiceTotal(module));
            Include(new ROI_CalculatePaymentTotal(module));
        }
    }

    public class ROI_Action_Functions : cFunctions
    {
        public ROI_Action_Functions(IModule module)
        {
            Include(new ROI_DefaultActionCoder(module));
        }
    }

    public class ROI_FunctionsFactory : IFunctionsFactory
    {
        public ROI_FunctionsFactory(IModule module)
        {
            Module = module;
        }

        /// <summary>
        /// The module given to the constructor is passed to every set Create builds, so their steps
        /// read and write the same fields.
        /// </summary>
        private IModule Module { get; set; }

        public IFunctions Create(string fieldKey)
        {
            // Stays null for any key not listed below, and the caller gets that null as is.
            cFunctions functions = null;

            switch (fieldKey)
            {
                case "FK2080202":
                    functions = new ROI_ChartNumber_Functions(Module);
                    break;
                case "FK2080302":
                    functions = new ROI_Requester_Functions(Module);
                    break;
                case "FK2080502":
                    functions = new ROI_Contact_Functions(Module);
                    break;
                case "FK2080404":
                    functions = new ROI_RequestReceivedDate_Functions(Module);
                    break;
                case "FK2080408":
                    functions = new ROI_RequestType_Functions(Module);
                    break;
                case "FK2080803":
                    functions = new ROI_SentDate_Functions(Module);
                    break;
                case "FK2080906":
                    functions = new ROI_SentItem_Functions(Module);
                    break;
                // Both factors of the item amount share one set.
                case "FK2080908":
                case "FK2080905":
                    functions = new ROI_ItemAmount_Functions(Module);
                    break;
                // The tax type changes the invoice total and payments change the balance, so both
                // keys run the same two totals.
                case "FK2080909":
                case "FK2081108":
                    functions = new ROI_Payment_Functions(Module);
                    break;
                case "FK2080604":
                    functions = new ROI_Action_Functions(Module);
                    break;
            }

            return functions;
        }
    }
    #endregion
}
