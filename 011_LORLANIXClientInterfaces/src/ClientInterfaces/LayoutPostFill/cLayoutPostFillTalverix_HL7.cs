/*
 * For A01, A04, A03 and A08 messages, passes each of the two providers' codes and descriptions
 * from the message to cUpdateProviderLookup_Talverix. The record itself is not changed.
 */
using System;

using System.Data; // for get linkid

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;   // IWinRecsPlugin etc
using LORLANIX.HL7.LayoutPostFill;
using LORLANIX.Common;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    class cLayoutPostFillTalverix_HL7 : LayoutPostFill, ILayoutPostFill
    {
        public override void Execute(ILayout layout, IWinRecsRecord record,
                                    ITransmission transmission)
        {
            string EVN = layout.LayoutElements["EVN"].GetValue(transmission);
            if (EVN == "A01" || EVN == "A04" || EVN == "A03" || EVN == "A08")
            {
                UpdateProviderDesc(layout, transmission, "Provider.1", "PRVDR.UserDescription.1");
                UpdateProviderDesc(layout, transmission, "Provider.2", "PRVDR.UserDescription.2");
            }
        }

        private void UpdateProviderDesc(ILayout layout, ITransmission transmission, string prividerTag, string descriptionTag)
        {
            ILayoutElement ProviderElement = layout.LayoutElements[prividerTag];
            ILayoutElement DescriptionElement = layout.LayoutElements[descriptionTag];

            string ProviderValue = ProviderElement.GetValue(transmission);
            string DescriptionValue = DescriptionElement.GetValue(transmission);
            // Skips a provider whose code or description is blank after trimming. The values
            // passed on are the untrimmed originals.
            if (ProviderValue.Trim().Length == 0 || DescriptionValue.Trim().Length == 0)
            { 
                return; 
            }

            // A description of exactly two double quotes, HL7's explicit null, is sent as an empty
            // string rather than as the literal quotes.
            if (DescriptionValue == "\"\"")
            {
                DescriptionValue = "";
            }
            cUpdateProviderLookup_Talverix.Execute(ProviderValue, DescriptionValue);
        }
    }
}
