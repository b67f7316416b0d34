using LORLANIX.Common;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.BIConvertor;
public static partial class Recodes
{
  public static class Lorsanix
  {

    /// <summary>
    ///   Recode to populate the "Later Appt" column in Kits' Ambulatory Care Monitoring with data from Meditech
    /// </summary>
    /// <returns></returns>
    public static IHL7Recode YesNoByEvent()
    {
      return DelegatedHL7Recode.Create("",
        (parameters, message, setID, value) =>
        {
          string retVal = "";
          // Only A01 maps to "Y" and A03 to "N"; any other event gives "".
          if(value == "A01")
          {
            retVal = "Y";
          }
          if (value == "A03")
          {
            retVal = "N";
          }
          return retVal;
        });
    }
  }
}
