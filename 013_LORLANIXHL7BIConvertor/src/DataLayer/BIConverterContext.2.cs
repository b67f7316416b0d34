/*
 * Reads every row of HL7_MappingList and turns each HL7 or BI row into a MappingVisit. Each
 * mapping's elements are built from the row's LayoutID, and its layout conditions are loaded
 * afterwards by the row's RecordID. LoadMappings is the logging entry point: it wraps
 * LoadMappingItems and hands the resulting list to Mappings. LoadMappingItems owns and disposes
 * the DataSet from FetchHl7MappingList. GetMapFieldList is a separate path that builds map fields
 * from the same data access through MapFieldsFactory.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    public class BIConverterContext
    {
        private readonly ILogger _logger;

        private readonly IDataAccess _db;

        public BIConverterContext(ILogger logger, IDataAccess db)
        {
            _logger = logger;
            _db = db;
        }

        public MapFields GetMapFieldList()
        {
            var converter = new HL7RecodeFactory();
            var factory = new MapFieldsFactory(_db, converter);
            return factory.Build();
        }

        public Mappings LoadMappings()
        {
            // Both catch blocks log and then rethrow with a bare throw, so the caller still gets
            // the original exception and stack trace and nothing is swallowed here.
            try
            {
                return new Mappings(LoadMappingItems());
            }
            catch (WinRecsException exc)
            {
                _logger.Exception(exc);
                throw;
            }
            catch (Exception exc)
            {
                _logger.Exception(exc);
                throw;
            }
        }

        public IEnumerable<IMapping> LoadMappingItems()
        {
            var mappings = new List<IMapping>();

            using (var dataSet = FetchHl7MappingList())
            using (var dataTable = dataSet?.Tables?[0])
            {
                // A null DataSet yields a null table through the null-conditional chain, and the
                // method then returns an empty list rather than failing.
                if (dataTable == null)
                {
                    return mappings;
                }

                // One converter, one elements factory and one map-type-check factory are shared by
                // all rows in this pass.
                var converter = new HL7RecodeFactory();
                var factory = new MappingElementsFactory(_db, converter);
                var mapTypeCheckFactory = new MapTypeCheckFactory();

                foreach (DataRow dr in dataTable.Rows)
                {
                    var layoutId = dr.ToInt("LayoutID");
                    // Elements are built for every row before CreateMapping decides whether the
                    // row's type is kept.
                    var mappingElements = factory.Create(layoutId);

                    var layoutMapping = CreateMapping(
                        dr.ToInt("RecordID"),
                        dr.ToEnum<MappingType>("MappingType"),
                        dr.ToEnum<eModuleID>("ModuleID"),
                        dr.ToString("InstitutionFieldKey"),
                        dr.ToInt("MappingCheckID"),
                        dr.ToInt("PostFillID"),
                        dr.ToInt("LayoutID"),
                        mappingElements,
                        mapTypeCheckFactory);

                    //Load the mapping conditions(per layout)
                    if (layoutMapping != null)
                    {
                        LoadLayoutConditions(layoutMapping);
                        mappings.Add(layoutMapping);
                    }
                }
            }

            return mappings;
        }

        /// <summary>
        /// Only HL7 and BI rows produce a mapping; any other MappingType returns null, and
        /// LoadMappingItems then drops the row without loading conditions.
        /// </summary>
        private IMapping CreateMapping(int recordID, MappingType mapType, eModuleID moduleID, string institutionFieldKey, int mapCheckID, int postFillID, int layoutID, IMappingElements mappingElements, MapTypeCheckFactory mapTypeCheckFactory)
        {
            switch (mapType)
            {
                case MappingType.HL7:
                case MappingType.BI:
                    return new MappingVisit(recordID, mapType, moduleID, institutionFieldKey, mapCheckID, postFillID, layoutID, mappingElements, mapTypeCheckFactory);
            }
            return null;
        }

        private void LoadLayoutConditions(IMapping layout)
        {
            // This is the RecordID of the layout record
            var factory = new LayoutConditionFactory(_db);
            var conditions = factory.Load(layout.RecordID);
            // A null result from the factory leaves the layout's Conditions untouched.
            if (conditions == null)
            {
                return;
            }

            foreach (var condition in conditions)
            {
                layout.Conditions.Add(condition);
            }
        }

        public DataSet FetchHl7MappingList()
        {
            // There is no filter or order by, so mappings come back in whatever order the database
            // returns them.
            var cmdText = @"select RecordID, MappingType, ModuleID, InstitutionFieldKey, MappingCheckID, PostFillID, LayoutID from HL7_MappingList ";
            var command = new cCommand(eCommandType.TextAdHocQuery, cmdText, "");
            return _db.RetrieveStatement(command);
        }
    }
}
