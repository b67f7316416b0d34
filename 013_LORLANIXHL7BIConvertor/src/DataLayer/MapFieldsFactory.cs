/*
 * Reads every row of the HL7_MapFieldList table and turns it into a MapField, pairing a field type
 * with an HL7 source path and the recoder the recode factory returns for the row's RecodeHL7
 * number. Build() runs the query and passes the first result table to the private
 * Build(DataTable), which converts the rows one by one. The resulting list is wrapped in a
 * MapFields collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using static LORLANIX.ClientInterfaces.MappingSource;


namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    public class MapFieldsFactory
    {
        private readonly IDataAccess _db;
        private readonly HL7RecodeFactory _mapElementReCodeFactory;

        public MapFieldsFactory(IDataAccess db, HL7RecodeFactory mapElementReCodeFactory)
        {
            _db = db;
            _mapElementReCodeFactory = mapElementReCodeFactory;
        }

        public MapFields Build()
        {
            try
            {
                IEnumerable<MapField> mapFields;

                // The DataSet can be disposed here because the rows are copied into a materialized
                // list of MapField objects before the block ends.
                using (DataSet ds = _db.RetrieveStatement(BuildCommand()))
                {
                    // A null DataSet makes the null-conditional comparison false, so a null result
                    // and a result with no tables both yield an empty MapFields, not an error.
                    if (ds?.Tables.Count > 0)
                    {
                        DataTable table = ds.Tables[0];
                        mapFields = Build(table);
                    }
                    else
                    {
                        mapFields = new MapField[] { };
                    }

                }

                return new MapFields(mapFields);
            }
            catch (WinRecsException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        private ICommand BuildCommand()
        {
            return new cCommand(eCommandType.TextAdHocQuery,
                "select * from HL7_MapFieldList",
                "");

        }

        private IList<MapField> Build(DataTable table)
        {
            var list = new List<MapField>();
            foreach (DataRow row in table.Rows)
            {
                var mapFieldType = row.ToEnum("MapField", MapFieldType.None);
                int recode = row.ToInt("RecodeHL7");
                IHL7Recode item = _mapElementReCodeFactory.Create(recode);
                var setId = 0;
                var table1 = "";
                var path = new HPath(row.ToString("Segment"), 
                    row.ToInt("SetID"), 
                    row.ToInt("FieldID"),
                    row.ToInt("FieldOcc"), 
                    row.ToInt("Component"), 
                    row.ToInt("SubComponent"), false);
                // The row's SetID only reaches the HPath, while the source itself gets set id 0
                // and an empty table. The cast through object throws InvalidCastException if
                // MappingSource.HL7 returns another type.
                HL7MappingSource source = (HL7MappingSource)(object)MappingSource.HL7(setId, table1, path);
                var field = new MapField(mapFieldType, source, recode, item);
                list.Add(field);
            }
            return list;
        }
    }
}
