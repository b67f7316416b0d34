/*
 * Maps a field key string to a newly built edits group for that field, handing each group the
 * module captured when the factory was constructed. A caller builds the factory once for a module
 * and then calls Create for each field it wants checked. Each call constructs a new group, so two
 * calls with the same key never share rule instances. Keys fall into two blocks: FK40001 to
 * FK40127 for record-level fields, and FK41004 to FK41407 for implant and cement fields. A key
 * with no case gives back null rather than an empty group.
 */
namespace LORLANIX.EditsRules
{
  public class CJRRH_EditsFactory : IEditsFactory
  {
    /// <summary>
    /// Set only by the constructor in this class and passed unchanged to every group Create builds.
    /// </summary>
    private LORLANIX.ClassInterfaces.IModule Module { get; set; }
    /// <summary>
    /// No null check is made here, so a null module is stored as is and later handed to each
    /// group's constructor.
    /// </summary>
    public CJRRH_EditsFactory(LORLANIX.ClassInterfaces.IModule module)
    {
      Module = module;
    }
    /// <summary>
    /// Matching is exact and case-sensitive, so "fk40001" matches no case. A null fieldKey also
    /// matches no case, and the method then returns null.
    /// </summary>
    public LORLANIX.ClassInterfaces.IEdits Create(string fieldKey)
    {
      // Typed as the base class so that every case can assign to it; returning it as IEdits relies
      // on cEdits implementing that interface.
      cEdits e = null;
      switch (fieldKey)
      {
        // The record-level numbering has gaps, so a key such as FK40106 falls through every case
        // and yields null.
        case "FK40001":
          e = new CJRRH_RecordID_Edits(Module);
          break;
        case "FK40102":
          e = new CJRRH_RecordTypeDesignation_Edits(Module);
          break;
        case "FK40103":
          e = new CJRRH_FiscalYearSurgery_Edits(Module);
          break;
        case "FK40104":
          e = new CJRRH_HospitalProvinceCode_Edits(Module);
          break;
        case "FK40105":
          e = new CJRRH_RecordSubmissionObjective_Edits(Module);
          break;
        case "FK40107":
          e = new CJRRH_SurgeonID_Edits(Module);
          break;
        case "FK40109":
          e = new CJRRH_SurgeonLastName_Edits(Module);
          break;
        case "FK40110":
          e = new CJRRH_PatientFirstName_Edits(Module);
          break;
        case "FK40112":
          e = new CJRRH_PatientLastName_Edits(Module);
          break;
        case "FK40114":
          e = new CJRRH_HealthCardAuthorityCode_Edits(Module);
          break;
        case "FK40115":
          e = new CJRRH_HealthCardNumber_Edits(Module);
          break;
        case "FK40117":
          e = new CJRRH_PatientBirthDate_Edits(Module);
          break;
        case "FK40118":
          e = new CJRRH_PatientGender_Edits(Module);
          break;
        case "FK40119":
          e = new CJRRH_PatientPostalCode_Edits(Module);
          break;
        case "FK40120":
          e = new CJRRH_HospitalInstitutionNumber_Edits(Module);
          break;
        case "FK40121":
          e = new CJRRH_HospitalChartNumber_Edits(Module);
          break;
        case "FK40122":
          e = new CJRRH_SurgeryDate_Edits(Module);
          break;
        case "FK40123":
          e = new CJRRH_SideLocation_Edits(Module);
          break;
        case "FK40124":
          e = new CJRRH_TypeReplacement_Edits(Module);
          break;
        case "FK40125":
          e = new CJRRH_TypePrimaryProcedure_Edits(Module);
          break;
        case "FK40126":
          e = new CJRRH_DiagnosisGrouping_Edits(Module);
          break;
        case "FK40127":
          e = new CJRRH_ReasonRevision_Edits(Module);
          break;

        // In the implant and cement keys the hundreds digit picks the part (FK410xx femoral
        // component, FK411xx femoral head, FK412xx acetabular component, FK413xx acetabular
        // insert, FK414xx cement). The last two digits pick the field: 04 manufacturer, 05 other,
        // 06 catalogue, 07 lot.
        case "FK41004":
          e = new CJRRH_FemoralComponentManufacturer_Edits(Module);
          break;
        case "FK41005":
          e = new CJRRH_FemoralComponentManufacturerOther_Edits(Module);
          break;
        case "FK41006":
          e = new CJRRH_FemoralComponentCatalogueNumber_Edits(Module);
          break;
        case "FK41007":
          e = new CJRRH_FemoralComponentLotNumber_Edits(Module);
          break;
        case "FK41104":
          e = new CJRRH_FemoralHeadManufacturer_Edits(Module);
          break;
        case "FK41105":
          e = new CJRRH_FemoralHeadManufacturerOther_Edits(Module);
          break;
        case "FK41106":
          e = new CJRRH_FemoralHeadCatalogueNumber_Edits(Module);
          break;
        case "FK41107":
          e = new CJRRH_FemoralHeadLotNumber_Edits(Module);
          break;
        case "FK41204":
          e = new CJRRH_AcetabularComponentManufacturer_Edits(Module);
          break;
        case "FK41205":
          e = new CJRRH_AcetabularComponentManufacturerOther_Edits(Module);
          break;
        case "FK41206":
          e = new CJRRH_AcetabularComponentCatalogueNumber_Edits(Module);
          break;
        case "FK41207":
          e = new CJRRH_AcetabularComponentLotNumber_Edits(Module);
          break;
        case "FK41304":
          e = new CJRRH_AcetabularInsertManufacturer_Edits(Module);
          break;
        case "FK41305":
          e = new CJRRH_AcetabularInsertManufacturerOther_Edits(Module);
          break;
        case "FK41306":
          e = new CJRRH_AcetabularInsertCatalogueNumber_Edits(Module);
          break;
        case "FK41307":
          e = new CJRRH_AcetabularInsertLotNumber_Edits(Module);
          break;
        case "FK41404":
          e = new CJRRH_CementDetailName_Edits(Module);
          break;
        case "FK41405":
          e = new CJRRH_CementDetailNameOther_Edits(Module);
          break;
        case "FK41406":
          e = new CJRRH_CementDetailCatalogueNumber_Edits(Module);
          break;
        case "FK41407":
          e = new CJRRH_CementDetailLotNumber_Edits(Module);
          break;
      }
      // Single exit point; callers must test for null before using the result.
      return e;
    }
  }
}
