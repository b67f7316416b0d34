/*
 * Maps the selected item's first character to an edit library: S System, C Custom, B Both. No
 * selection or any other character, lowercase included, falls back to System.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    class cGetEditLibraryValueFC
    {
        public static eEditLibrary Execute(ComboBox comboBox)
        {
            if (comboBox.SelectedItem == null)
            {
                return eEditLibrary.System;
            }
            switch  (cCommonMethods.Left(comboBox.SelectedItem.ToString(), 1))
            {
                case "S":
                    return eEditLibrary.System;
                case "C":
                    return eEditLibrary.Custom;
                case "B":
                    return eEditLibrary.Both;
                default:
                    return eEditLibrary.System;
            }
        }
    }
}
