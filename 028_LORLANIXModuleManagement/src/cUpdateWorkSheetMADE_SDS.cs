/*
 * Rebuilds the worksheet service rows from the stay's service occurrences, but only when the
 * EMTGrouperSDS profile element is "1". For each FK20803 occurrence, the code of FK20804 puts the
 * row into one of four buckets: W, X, Y or any other code. Each bucket sums the FK20805 days.
 * Where FK20806 has a code, the bucket also keeps that row's service, nurse area and units. If any
 * row is flagged this way, FK20902 is cleared and each bucket with a service is written to a fixed
 * occurrence: other to 1, W to 2, X to 3 and Y to 4. Each of these gets its own type code.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement;

internal static class cUpdateWorkSheetMADE_SDS
{
  public static void Execute(IModule module)
  {
    if (module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EMTGrouperSDS) is not "1")
      return;
    // If the first occurrence has no service, the method ends before looping.
    if (module.Fields["FK20803"].FieldElements[1][eFieldValueKey.System].Length == 0)
      return;
    int defaultDays = 0;
    string defaultService = "";
    string defaultNurseArea = "";
    string defaultNurseUnits = "";
    int xDays = 0;
    string xService = "";
    string xNurseArea = "";
    string xNurseUnits = "";
    int wDays = 0;
    string wService = "";
    string wNurseArea = "";
    string wNurseUnits = "";
    int yDays = 0;
    string yService = "";
    string yNurseArea = "";
    string yNurseUnits = "";
    bool found = false;
    // All other fields are read at the same occurrence number as the FK20803 element, so their
    // occurrences must line up with FK20803.
    foreach (IFieldElement fieldElement in (IEnumerable<IFieldElement>) module.Fields["FK20803"].FieldElements)
    {
      int days = cCommonMethods.ParseInteger(cCommonMethods.GetFieldElementSystem(module.Fields["FK20805"], fieldElement.OccurrenceNumber));
      string service = cCommonMethods.GetFieldElementSystem(module.Fields["FK20803"], fieldElement.OccurrenceNumber);
      string nurseArea = cCommonMethods.GetFieldElementSystem(module.Fields["FK20807"], fieldElement.OccurrenceNumber);
      string nurseUnits = cCommonMethods.GetFieldElementSystem(module.Fields["FK20808"], fieldElement.OccurrenceNumber);
      // A blank code or any code other than W, X and Y falls into the default bucket.
      switch (cCommonMethods.GetFieldElementValidate(module.Fields["FK20804"], fieldElement.OccurrenceNumber))
      {
        case "W":
          // Days add up across every row in a bucket, flagged or not. For example, W rows of 3 and
          // 4 days give wDays 7. When more than one row is flagged, the last one's service wins.
          wDays += days;
          if (cCommonMethods.GetFieldElementValidate(module.Fields["FK20806"], fieldElement.OccurrenceNumber).Length > 0)
          {
            wService = service;
            wNurseArea = nurseArea;
            wNurseUnits = nurseUnits;
            found = true;
            break;
          }
          break;
        case "X":
          xDays += days;
          if (cCommonMethods.GetFieldElementValidate(module.Fields["FK20806"], fieldElement.OccurrenceNumber).Length > 0)
          {
            xService = service;
            xNurseArea = nurseArea;
            xNurseUnits = nurseUnits;
            found = true;
            break;
          }
          break;
        case "Y":
          yDays += days;
          if (cCommonMethods.GetFieldElementValidate(module.Fields["FK20806"], fieldElement.OccurrenceNumber).Length > 0)
          {
            yService = service;
            yNurseArea = nurseArea;
            yNurseUnits = nurseUnits;
            found = true;
            break;
          }
          break;
        default:
          defaultDays += days;
          if (cCommonMethods.GetFieldElementValidate(module.Fields["FK20806"], fieldElement.OccurrenceNumber).Length > 0)
          {
            defaultService = service;
            defaultNurseArea = nurseArea;
            defaultNurseUnits = nurseUnits;
            found = true;
            break;
          }
          break;
      }
    }
    // Without any flagged row, the worksheet is left as it was.
    if (!found)
      return;
    cClearFieldValues.Execute(module, "FK20902");
    IFieldGroup fieldGroup = module.Fields.GetFieldGroup((long) module.Fields["FK20902"].FieldDetail.GroupID);
    // A bucket that has days but no flagged row has an empty service and is not written. Because
    // the occurrence numbers are fixed, writing only W fills occurrence 2 and leaves occurrence 1
    // unwritten.
    if (defaultService.Length > 0)
      cUpdateWorkSheetMADE_SDS.WorksheetService_Add(module, fieldGroup, 1, defaultService, "15291", defaultDays, defaultNurseArea, defaultNurseUnits);
    if (wService.Length > 0)
      cUpdateWorkSheetMADE_SDS.WorksheetService_Add(module, fieldGroup, 2, wService, "15292", wDays, wNurseArea, wNurseUnits);
    if (xService.Length > 0)
      cUpdateWorkSheetMADE_SDS.WorksheetService_Add(module, fieldGroup, 3, xService, "15293", xDays, xNurseArea, xNurseUnits);
    if (yService.Length <= 0)
      return;
    cUpdateWorkSheetMADE_SDS.WorksheetService_Add(module, fieldGroup, 4, yService, "15294", yDays, yNurseArea, yNurseUnits);
  }

  private static void WorksheetService_Add(
    IModule module,
    IFieldGroup fieldGroup,
    int occurrence,
    string service,
    string type,
    int days,
    string nurseArea,
    string nurseUnits)
  {
    // Occurrences are added to the FK20902 group until FK20903 has at least the target count. The
    // five fields are then set at that occurrence.
    while (module.Fields["FK20903"].FieldElements.Count < occurrence)
      fieldGroup.CreateOccurrence();
    module.Fields["FK20903"].FieldElements[occurrence][eFieldValueKey.System] = service;
    module.Fields["FK20904"].FieldElements[occurrence][eFieldValueKey.System] = type;
    module.Fields["FK20905"].FieldElements[occurrence][eFieldValueKey.System] = days.ToString();
    module.Fields["FK20906"].FieldElements[occurrence][eFieldValueKey.System] = nurseArea;
    module.Fields["FK20907"].FieldElements[occurrence][eFieldValueKey.System] = nurseUnits;
  }
}
