/*
 * Copies three layout values into record fields at occurrence 1. An IBasicOptionsKeys object names
 * both the layout lookup keys and the target fields, so the caller chooses the keys.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    class BIBasicOptions
    {
        private readonly IBasicOptionsKeys keys;

        public BIBasicOptions(IBasicOptionsKeys keys)
        {
            this.keys = keys;
        }

        public void ExecuteBasicOptions(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // An element missing from the layout gives null through ?., and that null is passed to
            // SetInterfaceInValue as is.
            ILayoutElement layoutElement1 = layout.LayoutElements[keys.BasicOption12IndexKey];
            ILayoutElement layoutElement2 = layout.LayoutElements[keys.BasicOption13IndexKey];
            ILayoutElement layoutElement3 = layout.LayoutElements[keys.BasicOption14IndexKey];

            record.SetInterfaceInValue(keys.BasicOptionBox12, 1, layoutElement1?.GetValue(transmission));
            record.SetInterfaceInValue(keys.BasicOptionBox13, 1, layoutElement2?.GetValue(transmission));
            record.SetInterfaceInValue(keys.BasicOptionBox14, 1, layoutElement3?.GetValue(transmission));
        }
    }
}
