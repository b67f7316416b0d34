    /*
     * Builds the handler set EventSetFactory returns for the Talverix profile, with seven slots
     * taking client handlers and the rest taking new stock ones. It sits in the nested
     * SupportedEventSets namespace, which the factory imports through a using directive.
     */
    namespace LORLANIX.HL7.QueueWorker.Events.EventSets.SupportedEventSets
    {
        /// <summary>
        /// Replaces A01, A03, A04, A06, A08, A11 and A13 with Talverix handlers; A02 stays the stock
        /// transfer handler.
        /// </summary>
        internal class TalveRixEventSet : AbstractEventSet, IEventSet
        {
            /// <summary>
            /// The assignments follow IEventSet's order; all 26 are needed, since an omitted one
            /// leaves that property null.
            /// </summary>
            public TalveRixEventSet()
            {
                A01 = new TalverixA01();
                A02 = new A02();
                A03 = new TalverixA03();
                A04 = new TalverixA04();
                A05 = new A05();
                A06 = new TalverixA06();
                A07 = new A07();
                A08 = new TalverixA08();
                A10 = new A10();
                A11 = new TalverixA11();
                A12 = new A12();
                A13 = new TalverixA13();
                A18 = new A18();
                A23 = new A23();
                A28 = new A28();
                A31 = new A31();
                A32 = new A32();
                A34 = new A34();
                A35 = new A35();
                A36 = new A36();
                A39 = new A39();
                A40 = new A40();
                A41 = new A41();
                A44 = new A44();
                A45 = new A45();
                T03 = new T03();
            }
        }
    }
