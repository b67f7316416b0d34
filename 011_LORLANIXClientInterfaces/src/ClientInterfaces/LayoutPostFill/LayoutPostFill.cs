using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    ///     Description: Abstract class for <c>ILayoutPostFill</c> to provide less code when deriving process post fill
    ///     from smi record
    /// </summary>
    public abstract class LayoutPostFill : ILayoutPostFill
    {
        /// <summary>
        /// Shared no-op instance for layouts that need no post fill.
        /// </summary>
        public static readonly ILayoutPostFill Empty = new EmptyLayoutPostFill();

        /// <summary>
        /// Populate values from smi record to UI record.
        /// </summary>
        /// <param name="layout">
        ///     Hl7 layout.
        /// </param>
        /// <param name="record">
        ///     Target record to be processed.
        /// </param>
        /// <param name="transmission">
        ///     Contain hl7 message and temp records.
        /// </param>
        public abstract void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission);

        private class EmptyLayoutPostFill : LayoutPostFill
        {
            public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
            {
                // Do nothing
            }
        }
    }
}
