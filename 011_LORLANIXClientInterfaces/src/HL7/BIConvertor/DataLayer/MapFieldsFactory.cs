/*
 * Builds the MapFields collection by reading every row of HL7_MapFieldList and turning each one
 * into a MapField. Its HL7 source combines a recode, chosen by the row's RecodeHL7 number, with a
 * path made of segment, set, field, occurrence, component and subcomponent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    public class MapFieldsFactory
    {
        private readonly IDataAccess _db;
        private readonly HL7RecodeFactory _hl7RecodeFactory;

        public MapFieldsFactory(IDataAccess db, HL7RecodeFactory hl7RecodeFactory)
        {
            _db = db;
            _hl7RecodeFactory = hl7RecodeFactory;
        }

        /// <summary>
        /// A missing dataset, or one with no tables, gives an empty MapFields. Any exception,
        /// whether from the query or from row conversion, is rethrown as a SystemException with the
        /// original as the inner exception.
        /// </summary>
        public MapFields Build()
        {
            try
            {
                IEnumerable<MapField> list;
                using (DataSet listDS = _db.RetrieveStatement(BuildCommand()))
                {
                    if (listDS?.Tables.Count > 0)
                    {
                        DataTable listTable = listDS.Tables[0];
                        list = Build(listTable);
                    }
                    else
                    {
                        list = Array.Empty<MapField>();
                    }
                }

                return new MapFields(list);
            }
            catch (WinRecsException ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
            catch (Exception ex)
            {
                throw new SystemException("Encountered Unexpected Error.", ex);
            }
        }

        private ICommand BuildCommand()
        {
            var cmd = new cCommand(eCommandType.TextAdHocQuery, "select * from HL7_MapFieldList");
            return cmd;
        }

        private IList<MapField> Build(DataTable table)
        {
            var list = new List<MapField>();
            // Rows are converted in table order, and every row yields one MapField.
            foreach (DataRow row in table.Rows)
            {
                // A MapField value that cannot be read as the enum becomes MapFieldType.None. Its
                // integer value is passed as the first argument to MappingSource.HL7.
                var mapField = row.ToEnum("MapField", MapFieldType.None);
                var recodeHl7 = row.ToInt("RecodeHL7");
                IHL7Recode recode = _hl7RecodeFactory.Create(recodeHl7);
                // maxFields is always empty for the sources built here.
                const string maxFields = "";
                var hPath = new HPath(row.ToString("Segment"), row.ToInt("SetID"), row.ToInt("FieldID"), row.ToInt("FieldOcc"),
                    row.ToInt("Component"), row.ToInt("SubComponent"));
                var source = MappingSource.HL7((int)mapField, maxFields, hPath, recode);
                var mapping = new MapField(mapField, (MappingSource.HL7MappingSource)source);
                list.Add(mapping);
            }
            return list;
        }
    }
}
