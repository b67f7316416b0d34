/*
 * Pairs a layout set with the transmission it applies to. Both are required, so absence is
 * expressed with placeholder objects, as in Empty, rather than with null.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class InterchangeTransaction
    {
        public InterchangeTransaction(ILayoutSet layout, ITransmission transmission)
        {
            // Null for either argument throws ArgumentNullException, so a transaction's Layout and
            // Transmission are never null.
            if (layout == null) throw new ArgumentNullException("layout");
            if (transmission == null) throw new ArgumentNullException("transmission");

            this.Layout = layout;
            this.Transmission = transmission;
        }

        public ILayoutSet Layout { get; }
        public ITransmission Transmission { get; }

        public static readonly InterchangeTransaction Empty = new InterchangeTransaction(LayoutSet.NotFound, ClientInterfaces.Transmission.Empty);
    }
}
