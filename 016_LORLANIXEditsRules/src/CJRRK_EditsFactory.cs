/*
 * Turns a field key into a newly built edit-rule group for that field, every group bound to the
 * module given at construction. Create is a single exact-match string switch with no default
 * branch. A key without a case yields null, so a caller gets no rules for it. Because every call
 * constructs fresh groups, no rule objects are shared between calls.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// The module is the factory's only state, and every Create call reuses it.
        /// </summary>
        public CJRRK_EditsFactory(IModule module)
        {
            this.Module = module;
        }

        /// <summary>
        /// Private, so outside code cannot replace the module after construction. Every group built
        /// by Create receives this same instance.
        /// </summary>
        private IModule Module { get; set; }

        /// <summary>
        /// String switch matching is ordinal and case-sensitive, so "fk50119" matches nothing. Two
        /// calls with the same key return separate group instances.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // Stays null when fieldKey matches no case, for example FK50106 or FK50108 in the
            // numbering gaps. A null fieldKey also matches no case and ends with null.
            cEdits e = null;

            switch (fieldKey)
            {
                case "FK50001":
                    e = new CJRRK_RecordID_Edits(this.Module);
                    break;

                case "FK50102":
                    e = new CJRRK_RecordTypeDesignation_Edits(this.Module);
                    break;

                case "FK50103":
                    e = new CJRRK_FiscalYearSurgery_Edits(this.Module);
                    break;

                case "FK50104":
                    e = new CJRRK_HospitalProvinceCode_Edits(this.Module);
                    break;

                case "FK50105":
                    e = new CJRRK_RecordSubmissionObjective_Edits(this.Module);
                    break;

                case "FK50107":
                    e = new CJRRK_SurgeonID_Edits(this.Module);
                    break;

                case "FK50109":
                    e = new CJRRK_SurgeonLastName_Edits(this.Module);
                    break;

                case "FK50110":
                    e = new CJRRK_PatientFirstName_Edits(this.Module);
                    break;

                case "FK50112":
                    e = new CJRRK_PatientLastName_Edits(this.Module);
                    break;

                case "FK50114":
                    e = new CJRRK_HealthCardAuthorityCode_Edits(this.Module);
                    break;

                case "FK50115":
                    e = new CJRRK_HealthCardNumber_Edits(this.Module);
                    break;

                case "FK50117":
                    e = new CJRRK_PatientBirthDate_Edits(this.Module);
                    break;

                case "FK50118":
                    e = new CJRRK_PatientGender_Edits(this.Module);
                    break;

                case "FK50119":
                    e = new CJRRK_PatientPostalCode_Edits(this.Module);
                    break;

                case "FK50120":
                    e = new CJRRK_HospitalInstitutionNumber_Edits(this.Module);
                    break;

                case "FK50121":
                    e = new CJRRK_HospitalChartNumber_Edits(this.Module);
                    break;

                // The surgery-date group also carries a birth-date rule, so FK50122 brings that
                // check along.
                case "FK50122":
                    e = new CJRRK_SurgeryDate_Edits(this.Module);
                    break;

                case "FK50123":
                    e = new CJRRK_SideLocation_Edits(this.Module);
                    break;

                // This group already contains the diagnosis-grouping and revision rules that
                // FK50126 and FK50127 return in their own groups.
                case "FK50124":
                    e = new CJRRK_TypeReplacement_Edits(this.Module);
                    break;

                case "FK50125":
                    e = new CJRRK_TypePrimaryProcedure_Edits(this.Module);
                    break;

                case "FK50126":
                    e = new CJRRK_DiagnosisGrouping_Edits(this.Module);
                    break;

                case "FK50127":
                    e = new CJRRK_ReasonRevision_Edits(this.Module);
                    break;

                // Component blocks start here. The third and fourth digits select the block (10
                // femoral, 11 tibial component, 12 tibial insert, 13 patellar, 14 cement). The
                // last two digits select 04 manufacturer, 05 manufacturer-other, 06 catalogue and
                // 07 lot.
                case "FK51004":
                    e = new CJRRK_FemoralComponentManufacturer_Edits(this.Module);
                    break;

                case "FK51005":
                    e = new CJRRK_FemoralComponentManufacturerOther_Edits(this.Module);
                    break;

                case "FK51006":
                    e = new CJRRK_FemoralComponentCatalogueNumber_Edits(this.Module);
                    break;

                case "FK51007":
                    e = new CJRRK_FemoralComponentLotNumber_Edits(this.Module);
                    break;

                case "FK51104":
                    e = new CJRRK_TibialComponentManufacturer_Edits(this.Module);
                    break;

                case "FK51105":
                    e = new CJRRK_TibialComponentManufacturerOther_Edits(this.Module);
                    break;

                case "FK51106":
                    e = new CJRRK_TibialComponentCatalogueNumber_Edits(this.Module);
                    break;

                case "FK51107":
                    e = new CJRRK_TibialComponentLotNumber_Edits(this.Module);
                    break;

                case "FK51204":
                    e = new CJRRK_TibialInsertManufacturer_Edits(this.Module);
                    break;

                case "FK51205":
                    e = new CJRRK_TibialInsertManufacturerOther_Edits(this.Module);
                    break;

                case "FK51206":
                    e = new CJRRK_TibialInsertCatalogueNumber_Edits(this.Module);
                    break;

                case "FK51207":
                    e = new CJRRK_TibialInsertLotNumber_Edits(this.Module);
                    break;

                case "FK51304":
                    e = new CJRRK_PatellarComponentManufacturer_Edits(this.Module);
                    break;

                case "FK51305":
                    e = new CJRRK_PatellarComponentManufacturerOther_Edits(this.Module);
                    break;

                case "FK51306":
                    e = new CJRRK_PatellarComponentCatalogueNumber_Edits(this.Module);
                    break;

                case "FK51307":
                    e = new CJRRK_PatellarComponentLotNumber_Edits(this.Module);
                    break;

                // In the cement block, the 04 slot maps to the cement name group rather than a
                // manufacturer group, though that group still includes ComponentManufacturer_A.
                case "FK51404":
                    e = new CJRRK_CementDetailName_Edits(this.Module);
                    break;

                case "FK51405":
                    e = new CJRRK_CementDetailNameOther_Edits(this.Module);
                    break;

                case "FK51406":
                    e = new CJRRK_CementDetailCatalogueNumber_Edits(this.Module);
                    break;

                case "FK51407":
                    e = new CJRRK_CementDetailLotNumber_Edits(this.Module);
                    break;
            }

            // Returned through IEdits, which cEdits implements. A null value means the key had no
            // case.
            return e;
        }
    }
}
