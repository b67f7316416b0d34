using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    /// <summary>
    /// Mapping collection for NACRS batch for HL7 format
    /// </summary>
    public class EVRINEX_NACRS_HL7 : LayoutPostFill
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the EVRINEX_NACRS_HL7 class.
        /// </summary>
        public EVRINEX_NACRS_HL7()
        {
        }
        #endregion

        #region LORLANIX.ClientInterfaces.LayoutPostFill Methods
        /// <summary>
        /// NACRS uses the same HL7 basic options as DAD, but with boxes FK31913 to FK31915.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var keys = new GalnevikBasicOptionsHl7Keys(
                "FK31913",
                "FK31914",
                "FK31915");
            var options = new GalnevikBasicOptionsHl7(keys);
            options.Execute(layout, record, transmission);
        }
        #endregion
    }
}
