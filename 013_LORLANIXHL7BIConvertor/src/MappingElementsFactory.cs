/*
 * Builds the layout elements for one layout from its BAT_Layout rows, read in Position order.
 * Create fetches the rows, then Build turns each one into a MappingElement. Build resolves the
 * row's RecodeHL7 code through HL7RecodeFactory and wraps its HL7 location in an HL7MappingSource.
 * A layout with no rows, or a failed query, throws to the caller.
 */
using System;
using System.Data;
using LORLANIX.ClassInterfaces;
using static LORLANIX.ClientInterfaces.MappingSource;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
    internal class MappingElementsFactory
    {
        private readonly IDataAccess _db;
        private readonly HL7RecodeFactory _mapElementReCodeFactory;


        public MappingElementsFactory(IDataAccess db, HL7RecodeFactory mapElementReCodeFactory)
        {
            _db = db;
            _mapElementReCodeFactory = mapElementReCodeFactory;
        }


        internal IMappingElements Create(int recordID)
        {
            // BIConverterContext passes 0 when a map row has no layout, so callers get null
            // elements in that case.
            if (recordID == 0)
                return null;

            try
            {
                var elements = new MappingElements();
                // The DataSet is disposed once Build has copied what it needs into the elements.
                using (var dataSet = Fetch(recordID))
                    Build(elements, dataSet);
                return elements;

            }
            catch (WinRecsException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void Build(IMappingElements elements, DataSet dataSet)
        {
            // A missing data set or an empty first table counts as a data error, not as an empty
            // layout.
            if(dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                throw new WinRecsException(eWinRecsExceptionType.BiConverterDataException, "Could not find record to load interface mapping layout element list");

            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                var hl7RecodeID = row.ToInt("RecodeHL7");

                // A zero or unknown code yields null, and the element then keeps its raw value.
                var mapElementReCode = _mapElementReCodeFactory.Create(hl7RecodeID);
                var position = row.ToInt("Position");
                var src = "";
                var segment = row.ToString("Segment");
                var setID = row.ToInt("SetID");
                var fieldID = row.ToInt("FieldID");
                var fieldOccurrence = row.ToInt("FieldOcc");
                var component =row.ToInt("Component");
                var subComponent =row.ToInt("SubComponent");

                // The row's six location columns become an HPath, which MappingSource.HL7 wraps
                // together with the element's position.
                var path = new HPath(segment, setID, fieldID, fieldOccurrence, component, subComponent, false);

                var mappingSource = (HL7MappingSource)LORLANIX.ClientInterfaces.MappingSource.HL7(position, src, path);


                // FieldLen sets the width that Fill pads or cuts to, and BatchRepeat makes Fill
                // return an empty string.
                var element = new MappingElement(row.ToString("IndexKey"), row.ToString("FieldKey"),
                    row.ToInt("Occurrence"), position, row.ToInt("FieldLen"), row.ToBoolean("BatchRepeat"),
                    hl7RecodeID, mappingSource, mapElementReCode);

                elements.Add(element);
            }

        }



        private DataSet Fetch(int recordID)
        {
            try
            {
                return _db.RetrieveStatement(Command(recordID));
            }
            catch (WinRecsException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        private static ICommand Command(int recordID)
        {
            var command = new cCommand(eCommandType.ParameterizedQuery, @"
select RecordID,IndexKey,FieldKey,Occurrence,Position,FieldLen,BatchRepeat,Segment,SetID,FieldID,FieldOcc,Component,SubComponent,RecodeHL7 
from BAT_Layout 
where RecordID = @RecordID
order by Position ");

            // Rows come back ordered by Position, which is the order the elements are added.
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, recordID));

            return command;
        }
    }
}
