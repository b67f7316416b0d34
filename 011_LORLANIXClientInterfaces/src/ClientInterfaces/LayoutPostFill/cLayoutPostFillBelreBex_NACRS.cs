/*
 * Stamps four fixed system values onto a record the first time it is filled from an interface
 * message, and leaves records that already exist untouched. The layout and transmission arguments
 * are not read.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    /// <summary>
    /// BelreBex implementation of LayoutPostFill.
    /// </summary>
    public class cLayoutPostFillBelreBex_NACRS : LayoutPostFill
    {
        #region Constructors

        public cLayoutPostFillBelreBex_NACRS()
        {

        }

        #endregion Constructors

        #region Public methods

        #region ILayoutPostFill methods

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Existing records return before any write, so values set by a user or by an earlier
            // message are not overwritten by later messages.
            if (!record.IsNewRecord)
            {
                return;
            }

            record.SetSystemValue("FK31302", 1, "3812");    // FED_Submission  - VALUE - YES	Fiscal_Submitted_To_IS
            record.SetSystemValue("FK30417", 1, "3442");    // ME_Code         - VALUE - NO
            record.SetSystemValue("FK30405", 1, "224");     // NACRS_Status    - VALUE - Validated
            record.SetSystemValue("FK31103", 1, "224");     // ResponsibleBody - VALUE - Validated
        }

        #endregion ILayoutPostFill methods

        #endregion Public methods
    }
}
