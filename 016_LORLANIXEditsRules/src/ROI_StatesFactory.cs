/*
 * Maps a triggering field key to the set of states checked when that field is involved.
 * ROI_StatesFactory.Create switches on the key and builds a new cStates subclass bound to the
 * module. Each subclass's constructor calls Include once per state, in the order listed. A key not
 * in the switch yields null, so callers get no state set at all rather than an empty one.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    #region "ROI_RequesterID_States"

    public class ROI_RequesterID_States : cStates
    {
        public ROI_RequesterID_States(IModule module)
        {
            Include(new ROI_RequesterID(module, false));
        }
    }
    #endregion

    #region ROI_RequestReceiveDate_States

    public class ROI_RequestReceiveDate_States : cStates
    {
        public ROI_RequestReceiveDate_States(IModule module)
        {
            Include(new ROI_RequestReceiveDate(module, false));
        }
    }
    #endregion

    #region ROI_ChartNumber_States

    public class ROI_ChartNumber_States : cStates
    {
        public ROI_ChartNumber_States(IModule module)
        {
            // The chart-number set bundles six patient-identity states. Each is built with
            // externalOccurrence false, so none of them is tied to a repeating field.
            Include(new ROI_ChartNumber(module, false));
            Include(new ROI_FirstName(module, false));
            Include(new ROI_LastName(module, false));
            Include(new ROI_BirthDate(module, false));
            Include(new ROI_AgeCode(module, false));
            Include(new ROI_AgeNumber(module, false));
        }
    }
    #endregion

    #region ROI_AuthorizationRequired_States

    public class ROI_AuthorizationRequired_States : cStates
    {
        public ROI_AuthorizationRequired_States(IModule module)
        {
            // ROI_AuthorizationSignedID is included here and also in
            // ROI_AuthorizationReceived_States. FK2080508 and FK2080509 each bring it in through a
            // separate instance.
            Include(new ROI_AuthorizationType(module, false));
            Include(new ROI_AuthorizationReceived(module, false));
            Include(new ROI_AuthorizationSignedID(module, false));
        }
    }
    #endregion

    #region ROI_AuthorizationReceived_States

    public class ROI_AuthorizationReceived_States : cStates
    {
        public ROI_AuthorizationReceived_States(IModule module)
        {
            Include(new ROI_AuthorizationSignedID(module, false));
        }
    }
    #endregion

    #region ROI_RequestChargeable_States

    public class ROI_RequestChargeable_States : cStates
    {
        public ROI_RequestChargeable_States(IModule module)
        {
            // The first ten states are built with externalOccurrence false and read single values.
            // The last eight, the payment and item states, are built with true. Those are the ones
            // whose Validate passes the occurrence number and a whole repeating field.
            Include(new ROI_CostLevel(module, false));
            Include(new ROI_InvoiceNumber(module, false));
            Include(new ROI_InvoiceDate(module, false));
            Include(new ROI_InvoiceTime(module, false));
            Include(new ROI_InvoiceTotal(module, false));
            Include(new ROI_AccountNumber(module, false));
            Include(new ROI_GSTNumber(module, false));
            Include(new ROI_AmountPaid(module, false));
            Include(new ROI_AmountOwed(module, false));
            Include(new ROI_DueDate(module, false));
            Include(new ROI_PaymentDate(module, true));
            Include(new ROI_PaymentTime(module, true));
            Include(new ROI_PaymentMethod(module, true));
            Include(new ROI_PaymentAmount(module, true));
            Include(new ROI_PaymentCheque(module, true));
            Include(new ROI_PaymentComments(module, true));
            Include(new ROI_ItemPrice(module, true));
            Include(new ROI_ItemTaxCode(module, true));
        }
    }
    #endregion

    #region "ROI_ExtensionNoticed_States"

    public class ROI_ExtensionNoticed_States : cStates
    {
        public ROI_ExtensionNoticed_States(IModule module)
        {
            // The only state for FK2080809; it reads that same field in its Validate.
            Include(new ROI_ExtensionDays(module, false));
        }
    }
    #endregion

    #region "ROI_StatesFactory"

    public class ROI_StatesFactory : IStatesFactory
    {
        public ROI_StatesFactory(IModule module)
        {
            Module = module;
        }

        private IModule Module { get; set; }

        /// <summary>
        /// Each call builds a fresh set and fresh state objects. Nothing is cached between calls,
        /// unlike the per-year method factories.
        /// </summary>
        public IStates Create(string fieldKey)
        {
            return DoCreate(fieldKey);
        }

        private IStates DoCreate(string fieldKey)
        {
            IStates result = null;
            // The case labels are ROI_Field constants, so the key must match exactly and
            // case-sensitively. A null fieldKey matches no case and falls through to the null
            // result.
            switch (fieldKey)
            {
                case ROI_Field.FK2080302: result = new ROI_RequesterID_States(Module); break;
                case ROI_Field.FK2080404: result = new ROI_RequestReceiveDate_States(Module); break;
                case ROI_Field.FK2080202: result = new ROI_ChartNumber_States(Module); break;
                case ROI_Field.FK2080508: result = new ROI_AuthorizationRequired_States(Module); break;
                case ROI_Field.FK2080509: result = new ROI_AuthorizationReceived_States(Module); break;
                // FK2080409 selects the largest set, and it is also the field whose occurrence 1
                // every state in that set reads.
                case ROI_Field.FK2080409: result = new ROI_RequestChargeable_States(Module); break;
                case ROI_Field.FK2080809: result = new ROI_ExtensionNoticed_States(Module); break;
            }
            return result;
        }
    }
    #endregion

}
