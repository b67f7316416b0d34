/*
 * Reads the batch mapping rules from the database and turns each row into a MappingVisit with its
 * fixed-width layout elements and its conditions. LoadMappings runs one query for all map rows.
 * For each row it then asks MappingElementsFactory for the layout and runs a condition query, so
 * each rule costs one or two more queries. If the map rows cannot be fetched, the result is an
 * empty rule set. A bad value in any row, or a failed layout or condition query, throws and
 * abandons the whole load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    /// <summary>
    /// BI Converter Context for performing data transactions
    /// </summary>
    
    public class BIConverterContext
    {

        #region Private Variables

        private readonly ILogger _logger;
        private readonly IDataAccess _dataAccess;
        /// <summary>
        /// Builds each rule's layout element list from its LayoutID.
        /// </summary>
        private readonly MappingElementsFactory _mappingElementsFactory;
        private readonly MapTypeCheckFactory _mapTypeCheckFactory;

        #endregion
        

        public BIConverterContext(ILogger logger, IDataAccess dataAccess) {
            _logger = logger;
            _dataAccess = dataAccess;

            // One recode factory serves both factories; it keeps no state, so sharing it links
            // nothing between them.
            var recodeFactory = new HL7RecodeFactory();
            _mappingElementsFactory = new MappingElementsFactory(dataAccess, recodeFactory);
            _mapTypeCheckFactory = new MapTypeCheckFactory(recodeFactory);
        }

        /// <summary>
        /// Loads a list of messages mapping logic from the Database
        /// </summary>
        /// <returns>
        /// List of all messages mapping
        /// </returns>
        public Mappings LoadMappings() {

            // Rules are kept in the order the rows come back, which is the order Mappings later
            // searches for the first match.
            var mapList = new List<IMapping>();

            cCommand command = CreateSelectCommand();

            DataSet dataSet = new DataSet();
            try {
                dataSet = _dataAccess.RetrieveStatement(command);
            } catch (Exception ex) {
                // The failure is logged and an empty rule set is returned, so every message then
                // gets MappingNotFound. MappingListFactory caches this empty set for the life of
                // the process.
                _logger.Fault($"Error loading mappings: {ex}");
                return new Mappings(mapList); // empty mappings - no rules
            }

            // A null data set, no table or no rows all mean there are no rules; this is not
            // treated as an error.
            if (dataSet == null || dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0) {

                return new Mappings(mapList); // empty mappings - no rules
            }                

            foreach (DataRow dr in dataSet.Tables[0].Rows) {
                // RecordID is parsed outside any try, so a non-numeric value throws
                // FormatException straight out of LoadMappings. A database null reads as an empty
                // string and throws as well.
                int recordID = int.Parse(dr["RecordID"].ToString());
                MappingType mappingType;

                try {
                    // Parsing ignores case and accepts a member name or its number as text, e.g.
                    // 'notfound' and 'NotFound' give the same member.
                    mappingType = (MappingType)Enum.Parse(typeof(MappingType),
                        dr["MappingType"].ToString(), true);
                } catch {
                    _logger.Fault(
                        $"Error reading loading MappingType from RecordID: {recordID}. Parsed from '{dr["MappingType"].ToString()}'");
                    // The first bad value stops the load by rethrowing, and no partial rule set is
                    // returned; MappingListFactory tries again on its next call.
                    throw;
                }


                eModuleID moduleID = eModuleID.None;
                try {
                    // The integer is cast straight to eModuleID, so a number with no matching
                    // member is accepted. Only non-numeric text throws.
                    moduleID = ((eModuleID)(int.Parse(dr["ModuleID"].ToString())));
                } catch {
                    _logger.Fault(
                        $"Error reading loading Module ID from RecordID: {recordID}. Parsed from '{dr["ModuleID"].ToString()}'");
                    throw;
                }

                // A database null becomes an empty key here, not null.
                string instKey = dr["InstitutionFieldKey"].ToString();

                int mappingCheckID = 0;
                try {
                    mappingCheckID = int.Parse(dr["MappingCheckID"].ToString());
                } catch {
                    _logger.Fault(
                        $"Error reading loading MappingCheckID from RecordID: {recordID}. Parsed from '{dr["MappingCheckID"].ToString()}'");
                    throw;
                }


                int postFillID = 0;
                try {
                    postFillID = int.Parse(dr["PostFillID"].ToString());
                } catch {
                    _logger.Fault(
                        $"Error reading loading PostFillID from RecordID: {recordID}. Parsed from '{dr["PostFillID"].ToString()}'");
                    throw;
                }


                int layoutID = 0;
                try {
                    layoutID = int.Parse(dr["LayoutID"].ToString());
                } catch {
                    _logger.Fault(
                        $"Error reading loading LayoutID from RecordID: {recordID}. Parsed from '{dr["LayoutID"].ToString()}'");
                    throw;
                }

                // A LayoutID of 0 gives null elements without a query. A nonzero LayoutID with no
                // layout rows throws from the factory and aborts the load.
                var mappingElements = _mappingElementsFactory.Create(layoutID);


                IMapping map = new MappingVisit(recordID, mappingType, moduleID, instKey, mappingCheckID, postFillID, layoutID, mappingElements, _mapTypeCheckFactory);

                // Conditions are loaded after construction; a failed query is logged and aborts the
                // load.
                LoadMappingConditions(map);


                mapList.Add(map);

            }

            return new Mappings(mapList);
        }

        /// <summary>
        /// Populates a specified mapping with its assoicated conditions
        /// </summary>
        private void LoadMappingConditions(IMapping map)
        {

            cCommand command = CreateMapConditionCommand(map);

            DataSet dataSet = new DataSet();
            try
            {
                dataSet = _dataAccess.RetrieveStatement(command);
            }
            catch (Exception ex)
            {
                _logger.Fault($"Error loading conditions for RecordID: {map.RecordID}. {ex}");
                throw;
            }

            // No rows is valid: the mapping just keeps an empty Conditions list.
            if (dataSet == null || dataSet.Tables.Count == 0 || dataSet.Tables[0].Rows.Count == 0)
            {
                return; // no conditions
            }

            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                var recompareValue = dr["Recompare"].ToInt();
                var stringValue = dr["StringValue"].ToString();
                var diagSrc = dr["DiagSrc"].ToString();
                var labSrc = dr["LabSrc"].ToString();
                var set = dr["Set"].ToInt();

                var sourceHL7 = dr["SourceHL7"].ToString();
                // The segment is the first three characters of SourceHL7, e.g. 'PID_3' gives
                // 'PID'. A shorter value, including the empty string a database null becomes,
                // makes Substring throw and stops the load.
                var segment = sourceHL7.Substring(0, 3);

                int setID = dr["SetID"].ToInt();
                int fieldID = dr["FieldID"].ToInt();
                int occurrence = dr["Occurrence"].ToInt();
                int component = dr["Component"].ToInt();
                int subComponent = dr["SubComponent"].ToInt();

                // Conditions are appended in row order, and the condition query has no ORDER BY.
                map.Conditions.Add((IMappingCondition) new HL7MappingCondition(stringValue, segment, setID, fieldID,
                    occurrence, component, subComponent));

            }

        }



        private cCommand CreateSelectCommand()
        {
            // Reads every BAT_Maps row with no filter and no ORDER BY, so the database's return
            // order becomes the search order. Each selected column name must match a name read in
            // LoadMappings, or the DataRow lookup throws.
            cCommand command = new cCommand(eCommandType.TextAdHocQuery, @"
select   [RecordID]
      --  ,[Identifier]
      --  ,[HL7DataType]
        ,[MappingType]
      --  ,[ModuleType]
      --  ,[ResultType]
      --  ,[VPID]
      --  ,[VPField]
      --  ,[InterchangeOut]
        ,[ModuleID]
        ,[InstitutionFieldKey]
      --  ,[HL7ReplyGuidlines]
        ,[MappingCheckID]
      --  ,[HL7ReplyGuidlinesID]
        ,[PostFillID]
        ,[LayoutID]
  from    [MED_BI].[dbo].[BAT_Maps]
    ");

            return command;
        }

        private cCommand CreateMapConditionCommand(IMapping map)
        {
            // Only conditions not marked deleted and linked to this rule through BAT_Map_ID are
            // returned. Each selected column is read by name in LoadMappingConditions.
            cCommand command = new cCommand(eCommandType.TextAdHocQuery, @"
select   [RecordID]
      --  ,[BAT_Map_ID]
      --  ,[LogicalOperator]
      --  ,[HL7_Message]
      --  ,[HL7_EventType]
      --  ,[Segment]
      --  ,[Field_ID]
      --  ,[Field_Occurance]
      --  ,[SubField_ID]
      --  ,[SubField_Occurance]
    	   ,[StringValue]
    	--   ,[HL7DataType]
    	--   ,[BooleanField]
    	--   ,[IntField]
    	   ,[Recompare]
    	   ,[DiagSrc]
    	   ,[LabSrc]
    	   ,[Set]
    	--   ,[RuleType]
      --  ,[RuleValue]
      --  ,[ComponentID]
      --  ,[SubComponentID]
      --  ,[Value]
      --  ,[Loop]
      --  ,[Src]
      --  ,[FieldCheck]
      --  ,[ObrResult]
      --  ,[ObxResult]
      --  ,[StateTable]
      --  ,[RecodeHL7]
    -- new version 
		,[Segment]
		,[SetID]
		,[FieldID]
		,[Occurrence]
		,[Component]
		,[SubComponent]
		,[SourceHL7]
    from    [MED_BI].[dbo].[BAT_Map_Conditions] where Deleted = 0 and BAT_Map_ID = @RecordID
    ");
            // The rule's RecordID is bound as an Int32 parameter, not spliced into the SQL text.
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, map.RecordID));

            return command;
        }

    }
}
