using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using System;

namespace LORLANIX.ClientInterfaces.Recodes
{
    /// <summary>
    /// Extension methods that register transmission recodes on an IRecode for export layouts.
    /// </summary>
    public static class Recodes_Zaldenia
    {
        /// <summary>
        /// Remove the first character if it is a letter
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode Recode_RemoveFirstAlpha(this IRecode obj)
        {
            return obj.AddTransmissionRecode("Remove the first character if it is not a number"
                , (transmission, layout, element, value) =>
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Only a single leading letter is removed, e.g. "AB12" becomes "B12";
                        // digits or symbols at the start are kept.
                        if (Char.IsLetter(value, 0)) value = value.Substring(1);
                    }

                    return value;
                });
        }

        /// <summary>
        /// REQ A-4-04: Ambulance Arrival Date
        /// If Admit Ambulance = Y, set Ambulance Arrival Date = Arrival Date, else leave blank
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode Recode_AmbulanceArrivalDate(this IRecode obj)
        {
            return obj.AddTransmissionRecode("If Admit Ambulance is Y, set Ambulance Arrival Date = Arrival Date "
                , (transmission, layout, element, value) =>
                {
                    string result = "";
                    if (value == "Y") 
                    {
                        // Copies the layout's FK30204 value only when the element value is exactly
                        // "Y"; any other value, including "y", leaves it blank.
                        result = layout.LayoutElements["FK30204"]?.GetValue(transmission);
                    }

                    return result;
                });
        }

        /// <summary>
        /// REQ A-4-05: Ambulance Arrival Time
        /// If Admit Ambulance = Y, set Ambulance Arrival Time = Arrival Time, else leave blank
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static IRecode Recode_AmbulanceArrivalTime(this IRecode obj)
        {
            return obj.AddTransmissionRecode("If Admit Ambulance is Y, set Ambulance Arrival Time = Arrival Time "
                , (transmission, layout, element, value) =>
                {
                    string result = "";
                    if (value == "Y")
                    {
                        // Copies the layout's FK30205 value only when the element value is exactly
                        // "Y".
                        result = layout.LayoutElements["FK30205"]?.GetValue(transmission);
                    }

                    return result;
                });
        }
    }
}
