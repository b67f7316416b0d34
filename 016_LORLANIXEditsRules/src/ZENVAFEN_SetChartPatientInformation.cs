/*
 * Fills the patient's identity, birth date, location, sex and health-card fields from a chart
 * lookup keyed on the number in FK400020. Execute acts only on a record in the Read state and only
 * for an occurrence above 0. It stops before any lookup if any of the sixteen target fields is
 * already marked updated, so edits already in the record are not replaced. SetDescription then
 * copies the first returned row into the fields. Gender and health-card province letters are
 * turned into numeric codes, and "0" is written when no case matches.
 */
using System;
using System.Linq;
using LORLANIX.ClassInterfaces;
using System.Data;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class ZENVAFEN_SetChartPatientInformation : cFunction
    {
        public ZENVAFEN_SetChartPatientInformation(IModule module) : base(module, "ZENVAFEN_SetChartPatInfo")
        {
            Module = module;
        }
        public override void Execute(int occurrenceNumber)
        {
            // Any other record state ends the run with no lookup.
            if(Module.ModuleElement.RecordElement.RecordState != eRecordState.Read)
                return;

            // Occurrence 0 is skipped entirely.
            if (occurrenceNumber > 0)
            {
                // Each check looks at element 1 of one target field. A single updated field blocks
                // the whole refresh.
                if (Module.Fields["FK400102"].FieldElements[1].IsUpdated) return; // last name
                if (Module.Fields["FK400104"].FieldElements[1].IsUpdated) return; // first name
                if (Module.Fields["FK400109"].FieldElements[1].IsUpdated) return; // birth date
                if (Module.Fields["FK400012"].FieldElements[1].IsUpdated) return; // region
                if (Module.Fields["FK400013"].FieldElements[1].IsUpdated) return; // hospital
                if (Module.Fields["FK400103"].FieldElements[1].IsUpdated) return; // middle
                if (Module.Fields["FK400105"].FieldElements[1].IsUpdated) return; // maiden
                if (Module.Fields["FK400116"].FieldElements[1].IsUpdated) return; // residence code
                if (Module.Fields["FK400106"].FieldElements[1].IsUpdated) return; // sex
                if (Module.Fields["FK400117"].FieldElements[1].IsUpdated) return; // HCN Province
                if (Module.Fields["FK400118"].FieldElements[1].IsUpdated) return; // HCN
                if (Module.Fields["FK400119"].FieldElements[1].IsUpdated) return; // HCN Version
                if (Module.Fields["FK400112"].FieldElements[1].IsUpdated) return; // City
                if (Module.Fields["FK400113"].FieldElements[1].IsUpdated) return; // Province
                if (Module.Fields["FK400114"].FieldElements[1].IsUpdated) return; // Country
                if (Module.Fields["FK400115"].FieldElements[1].IsUpdated) return; // Postal Code
                SetDescription();
            }
        }
        private void SetDescription()
        {            
            // FK400020 is parsed to a long and passed as the chart key.
            DataSet ds = cFetchChartPatientInformation.Execute(Common.cCommonMethods.ParseLong(Module.Fields["FK400020"].FieldElements[1][eFieldValueKey.System]));//Chart number from logic
            // The using block disposes the DataSet when done, and a null result skips the body.
            using (ds)
            {
                if (ds != null)
                {
                    // Only Tables[0] is read. An empty result leaves every field as it was.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        // Each value is converted with ToString, so a database null becomes an
                        // empty string.
                        Module.Fields["FK400102"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["LastName"].ToString();
                        Module.Fields["FK400104"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["FirstName"].ToString();
                        Module.Fields["FK400109"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["BirthDate"].ToString();

                        // Region and hospital are assigned only when the stored text differs from
                        // the fetched text, so an equal value is not written again.
                        if (Module.Fields["FK400012"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0]["RegionID"].ToString())
                        {
                            Module.Fields["FK400012"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["RegionID"].ToString();
                        }
                        if (Module.Fields["FK400013"].FieldElements[1][eFieldValueKey.System] != ds.Tables[0].Rows[0]["HospitalID"].ToString())
                        {
                            Module.Fields["FK400013"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["HospitalID"].ToString();
                        }

                        Module.Fields["FK400103"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["MiddleName"].ToString();
                        Module.Fields["FK400105"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["MaidenName"].ToString();
                        Module.Fields["FK400116"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["ResidenceCode"].ToString();
                        int OutStat = 0;
                        // "M", "F" and "O" each map to a code. Any other value, including an empty
                        // one, leaves OutStat at 0.
                        switch (ds.Tables[0].Rows[0]["Gender"].ToString())
                        {
                            case "M":
                                OutStat = 22001;
                                break;
                            case "F":
                                OutStat = 22002;
                                break;
                            case "O":
                                OutStat = 22003;
                                break;
                        }
                        Module.Fields["FK400106"].FieldElements[1][eFieldValueKey.System] = OutStat.ToString();
                        int nHCNProvince = 0;
                        // Two spellings are accepted for two provinces: "NF" and "NL" map to the
                        // same code, as do "QB" and "QC". An unmatched value writes "0".
                        switch (ds.Tables[0].Rows[0]["HCNProvince"].ToString())
                        {
                            case "NF":
                            case "NL":
                                nHCNProvince = 22021;        //Newfoundland
                                break;
                            case "PE":
                                nHCNProvince =  22022;        //Prince Edward Island
                                break;
                            case "NS":
                                nHCNProvince = 22023;        //Nova Scotia
                                break;
                            case "NB":
                                nHCNProvince = 22024;        //New Brunswick
                                break;
                            case "QB":
                            case "QC":
                                nHCNProvince = 22025;        //Quebec
                                break;
                            case "ON":
                                nHCNProvince = 22026;        //Ontario
                                break;
                            case "MB":
                                nHCNProvince = 22027;        //Manitoba
                                break;
                            case "SK":
                                nHCNProvince = 22028;        //Saskatchewan
                                break;
                            case "AB":
                                nHCNProvince = 22029;        //Alberta
                                break;
                            case "BC":
                                nHCNProvince = 22030;        //British Columbia
                                break;
                            case "NT":
                                nHCNProvince = 22031;        //Northwest Territories
                                break;
                            case "YT":
                                nHCNProvince = 22032;        //Yukon Territory
                                break;
                            case "NU":
                                nHCNProvince = 22033;        //Nunavut
                                break;
                            case "99":
                                nHCNProvince = 22034;        //N/A or 99
                                break;
                            case "CA":
                                nHCNProvince = 22035;        //Canada
                                break;
                        }
                        Module.Fields["FK400117"].FieldElements[1][eFieldValueKey.System] = nHCNProvince.ToString();
                        // The card number, version and address fields are copied straight from the
                        // row without mapping.
                        Module.Fields["FK400118"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["HealthCareNumber"].ToString();
                        Module.Fields["FK400119"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["HCNVersion"].ToString();
                        Module.Fields["FK400112"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["City"].ToString();
                        Module.Fields["FK400113"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["Province"].ToString();
                        Module.Fields["FK400114"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["Country"].ToString();
                        Module.Fields["FK400115"].FieldElements[1][eFieldValueKey.System] = ds.Tables[0].Rows[0]["PostalCode"].ToString();
                    }   //if
                }//if
            }//using
        }
    }
}
