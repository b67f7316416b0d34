using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This class will set the edit library type of the object
    /// </summary> 
    internal class cSetEditLibraryValue
    {
        /// <summary>
        /// This method will set the edit library type of the object
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="value"></param>
        public static void Execute(Xceed.Editors.WinComboBox comboBox, eEditLibrary value)
        {
            // Each enum member maps to the one-letter code the combo stores as its value. Unlisted
            // members leave the selection unchanged.
            switch (value)
            {
                case eEditLibrary.System:
                    // fileManagement is false here, so SelectedValue is set directly without
                    // checking the items.
                    cSetWinComboBoxValue.Execute(comboBox, "S", false);
                    break;
                case eEditLibrary.Custom:
                    cSetWinComboBoxValue.Execute(comboBox, "C", false);
                    break;
                case eEditLibrary.Both:
                    cSetWinComboBoxValue.Execute(comboBox, "B", false);
                    break;
                default:
                    break;
            }

        }
    }
}
