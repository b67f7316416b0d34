  /*
   * Accepts every HL7 event type except CPIOnly, A20 and A45. The institution and module are never
   * consulted, and the stored mapping and layout do not affect the result.
   */
  using System.Linq;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.ClientInterfaces;
  using static LORLANIX.ClientInterfaces.Transmission;

  namespace LORLANIX.HL7.BIConvertor
  {
      public class cMapTypeCheckModuleVisitHistory : IMapTypeCheck
      {
          private readonly IMapping _mapping;
          private readonly ILayoutSet _layout;
          public cMapTypeCheckModuleVisitHistory(IMapping mapping, ILayoutSet layout)
          {
              _mapping = mapping;
              _layout = layout;
          }

          /// <summary>
          /// Visit-history mappings take every event that the CPI check (cMapTypeCheckCPI) does not.
          /// </summary>
          public bool Check(HL7Transmission transmission) =>
              !IsAny(transmission.ProcessEvent, HL7EventType.CPIOnly, HL7EventType.A20, HL7EventType.A45);

          /// <summary>
          /// Because this takes a params list, adding another event to the call above removes it
          /// from visit-history mappings.
          /// </summary>
          private static bool IsAny(HL7EventType value, params HL7EventType[] items) =>
              items.Any(i => value == i);
      }
  }
