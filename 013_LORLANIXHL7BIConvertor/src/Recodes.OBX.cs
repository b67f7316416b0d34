using LORLANIX.Common;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {
        /// <summary>
        /// Recodes based on observation data.
        /// </summary>
        public static class OBX
        {
            /// <summary>
            /// 81
            /// 
            /// Costs
            /// Data_Collection_Height"OBX_Height"OBX_Height^81
            /// 
            /// Finds the recode value in the hier structure. 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode Height()
            {
                // Height and Weight differ only in the kind key they pass.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Height),
                    (hl7, setID, value) => cCommonMethods.RecodeHeightWeight(value, "HEIGHT"));
            }

            /// <summary>
            /// 82
            /// Costs
            /// Data_Collection_Weight_Current"OBX_Weight"OBX_Weight^82
            /// 
            /// Finds the recode value in the hier structure.
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode Weight()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(Weight),
                    (hl7, setID, value) => cCommonMethods.RecodeHeightWeight(value, "WEIGHT"));
            }

            /// <summary>
            /// 83
            /// 
            /// Costs
            /// Data_Collection_Arrival_Date"OBX_Arr_Date
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ArrivalDate()
            {
                // Date and time are taken from the message by the ARRIVAL or CHECKOUT key, not
                // from the value.
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ArrivalDate),
                    (hl7, setID, value) => cCommonMethods.RecodeOBXDate(hl7, "ARRIVAL"));
            }

            /// <summary>
            /// 84
            /// 
            /// Costs
            /// Data_Collection_Arrival_Time"OBX_Arr_Time
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode ArrivalTime()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(ArrivalTime),
                    (hl7, setID, value) => cCommonMethods.RecodeOBXTime(hl7, "ARRIVAL"));
            }


            /// <summary>
            /// 85
            /// 
            /// Costs
            /// Data_Collection_Checkout_Date"OBX_Check_Date
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode CheckoutDate()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(CheckoutDate),
                    (hl7, setID, value) => cCommonMethods.RecodeOBXDate(hl7, "CHECKOUT"));
            }

            /// <summary>
            /// 86
            /// 
            /// Costs
            /// Data_Collection_Checkout_Time"OBX_Check_Time
            /// 
            /// </summary>
            /// <returns></returns>
            public static IHL7Recode CheckoutTime()
            {
                return DelegatedHL7Recode.Create( // object to allow for debugging.
                    nameof(CheckoutTime),
                    (hl7, setID, value) => cCommonMethods.RecodeOBXTime(hl7, "CHECKOUT"));
            }

        }
    }
}
