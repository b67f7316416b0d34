/*
 * Turns the rows of a spec table that belong to one record type into an ordered field list keyed
 * "K0", "K1" and so on, in the order Select returns them. OCAN_Record can then walk the fields by
 * position and read each field's XML tag, type, length, flags, parent element and occurrence.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace LORLANIX.FileCreate
{
    public class OCANRecordSpec
    {
        private Dictionary<string, OCANFieldSpec> m_FieldSpecs;

        public Dictionary<string, OCANFieldSpec> FieldSpecs
        {
            get
            { 
                return m_FieldSpecs;
            }
            set
            {
                m_FieldSpecs = value;
            }
        }

        public OCANRecordSpec()
        {
            FieldSpecs = new Dictionary<string,OCANFieldSpec>();
        }

        public OCANRecordSpec(DataSet dsSpec,string type)
        {
            FieldSpecs = loadRecordSpec(dsSpec,type);
        }

        private Dictionary<string, OCANFieldSpec> loadRecordSpec(DataSet dsSpec, string type)
        {
            Dictionary<string, OCANFieldSpec> oCATSpec = new Dictionary<string, OCANFieldSpec>();
            // Doubling single quotes keeps a quote inside the type from breaking the filter
            // expression, and a null type is matched as an empty string. Only the first table of
            // the DataSet is read.
            DataRow[] foundRows = dsSpec.Tables[0].Select("RecordTypeID = '" + (type ?? string.Empty).Replace("'", "''") + "'");
            for (int i = 0; i < foundRows.Length; i++)
            {
                // Keys follow the loop index with no gaps, and the position-based walk in
                // OCAN_Record depends on that.
                oCATSpec.Add("K" + i, new OCANFieldSpec(foundRows[i]["ElementID"].ToString(), foundRows[i]["XMLTag"].ToString(),
                foundRows[i]["DataTypeName"].ToString(), LORLANIX.Common.cCommonMethods.ParseInteger(foundRows[i]["ElementMaxLength"].ToString()),
                foundRows[i]["Mandatory"].ToString(), foundRows[i]["IsAttribute"].ToString(), foundRows[i]["IsSubElemente"].ToString(),
                foundRows[i]["HasAttribute"].ToString(), foundRows[i]["HasSubElemente"].ToString(), foundRows[i]["MasterElementID"].ToString(), LORLANIX.Common.cCommonMethods.ParseInteger(foundRows[i]["Occurrence"].ToString()),
                    foundRows[i]["SelfOnly"].ToString(), foundRows[i]["CoreOnly"].ToString()));
            }

            return oCATSpec;
        }

    }
}
