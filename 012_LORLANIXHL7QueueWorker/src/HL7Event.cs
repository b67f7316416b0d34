/*
 * Base class for the HL7 event handlers. ProcessEvent first takes the batch-interface transaction
 * from the processor and keeps it and its layout in Transaction and Layout. It then calls the
 * subclass's OnProcessEvent, so those two properties are set only inside and after that call.
 * Empty is one shared instance that reports no event type and no module and does nothing when
 * processed.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.QueueWorker
{

    internal abstract class HL7Event : IHL7Event
    {

        private class EmptyHL7Event : HL7Event
        {

            public override HL7EventType EventType
            {
                get
                {
                    return HL7EventType.None;
                }
            }

            public override eModuleID GetModuleID(EventProcessor eventProcessor)
            {
                return eModuleID.None;
            }



            protected override void OnProcessEvent(EventProcessor eventProcessor)
            {
            }

        }



        public static IHL7Event Empty = new EmptyHL7Event();



        public abstract HL7EventType EventType
        {
            get;
        }

        public abstract eModuleID GetModuleID(EventProcessor eventProcessor);



        protected InterchangeTransaction Transaction
        {
            get;
            private set;
        }

        protected ILayoutSet Layout
        {
            get;
            private set;
        }



        public void ProcessEvent(EventProcessor eventProcessor)
        {
            SetTransactionLayout(eventProcessor);
            OnProcessEvent(eventProcessor);
        }

        private void SetTransactionLayout(EventProcessor eventProcessor)
        {
            Transaction = eventProcessor.GetBatchInterfaceTransaction();
            // Layout is read from the transaction, so the processor must return a transaction
            // here.
            Layout = Transaction.Layout;
        }

        protected abstract void OnProcessEvent(EventProcessor eventProcessor);

        /// <summary>
        /// SCU change (recode ModifySCU) of the A02 handlers: the special-care-unit step of the DAD HL7 post-fill, which
        /// discharges the open unit with the message's SCU discharge values and admits the message's unit in a new occurrence.
        /// </summary>
        protected void ModifyScu(LORLANIX.ClientInterfaces.Plugin.IWinRecsRecord record, int occurrence = 0)
        {
            // Relies on Layout and Transaction, which ProcessEvent sets, so calls belong inside
            // OnProcessEvent.
            new LORLANIX.ClientInterfaces.LayoutPostFill.cLayoutPostFillLanralix_DAD_HL7().Execute(Layout.VisitLayout, record, Transaction.Transmission);
        }

    }

}
