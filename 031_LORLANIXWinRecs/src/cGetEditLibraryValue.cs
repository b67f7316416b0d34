using LORLANIX.ClassInterfaces;
using System;
using Xceed.Editors;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Supplies the select value for the determination of the selected eEditLibrary 
    /// </summary>
    internal class cGetEditLibraryValue
    {
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="comboBox">comboBox object for the PRUF Edit Library</param>
        /// <returns>PRUF Edit Library Enum</returns>
        public static eEditLibrary Execute(Xceed.Editors.WinComboBox comboBox)
        {
            // No selection, or any code other than S, C or B, falls back to System.
            if (comboBox.SelectedValue == null)
                return eEditLibrary.System;

            switch (comboBox.SelectedValue.ToString())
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
