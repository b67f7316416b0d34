/*
 * Reads HL7 mapping configuration from the database. LoadMappings runs the HL7_MappingList query
 * through FetchHl7MappingList, turns each row into a MappingVisit whose layout is resolved by an
 * HL7 InterchangeLayoutFactory, and wraps the list in Mappings. GetMapFieldList separately builds
 * the field map list through MapFieldsFactory. The logger, data access object and user profile
 * links passed to the constructor are the state these calls share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor.DataLayer;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor.DataLayer
{
    /// <summary>
    /// Provides an object that creates HL7 BIData mappings, on which data conversions are based.
    /// In other words, the HL7 BIConverter uses this object to obtain the list of "xlat" mappings.
    /// </summary>
    public class BIConverterContext
    {
        private readonly ILogger _logger;
        private readonly IDataAccess _db;
        private readonly IUserProfileLinks _userHospitalProfileLinks;

        public BIConverterContext(ILogger logger, IDataAccess db, IUserProfileLinks userHospitalProfileLinks)
        {
            _logger = logger;
            _db = db;
            _userHospitalProfileLinks = userHospitalProfileLinks;
        }

        /// <summary>
        /// Provides the list of MapFields that are provided as part of the 
        /// processing state and available for processing HL7 or other incoming messages.
        /// </summary>
        public MapFields GetMapFieldList()
        {
            // A new recode factory and map-field factory are built on every call, so each call
            // queries the map field table again.
            var recodeFactory = new HL7RecodeFactory();
            var factory = new MapFieldsFactory(_db, recodeFactory);
            return factory.Build();
        }

        /// <summary>
        /// Any failure is logged and then rethrown unchanged, so callers still see the original
        /// exception. Both catch blocks do the same thing.
        /// </summary>
        public Mappings LoadMappings()
        {
            try
            {
                var mappingItems = LoadMappingItems();
                return new Mappings(mappingItems);
            }
            catch (WinRecsException ex)
            {
                _logger.Exception(ex);
                throw;
            }
            catch (Exception ex)
            {
                _logger.Exception(ex);
                throw;
            }
        }

        public IEnumerable<IMapping> LoadMappingItems()
        {
            var list = new List<IMapping>();
            // A null dataset or a null first table ends the method early with an empty list rather
            // than an error.
            using (DataSet listDS = FetchHl7MappingList())
            {
                using (DataTable listTable = listDS?.Tables?[0])
                {
                    if (listTable == null)
                    {
                        return list;
                    }

                    // These factories are created once per load and reused for every row. Each
                    // row's layout is looked up by its LayoutID before the mapping is built.
                    var recodeFactory = new HL7RecodeFactory();
                    var layoutFactory = new InterchangeLayoutFactory(_db, isHL7: true, _userHospitalProfileLinks);
                    var mapTypeCheckFactory = new MapTypeCheckFactory();

                    foreach (DataRow row in listTable.Rows)
                    {
                        var layoutID = row.ToInt("LayoutID");
                        var layout = layoutFactory.GetLayout(layoutID);
                        // The mapping is filled from each row's RecordID, MappingType, ModuleID,
                        // InstitutionFieldKey, MappingCheckID, PostFillID and LayoutID columns,
                        // which are the ones named in MappingSelect. MappingType and ModuleID are
                        // read as enum values.
                        var mapping = new MappingVisit(
                            recordID: row.ToInt("RecordID"),
                            mappingType: row.ToEnum<MappingType>("MappingType"),
                            moduleID:row.ToEnum<eModuleID>("ModuleID"),
                            institutionFieldKey: row.ToString("InstitutionFieldKey"),
                            mappingCheckID: row.ToInt("MappingCheckID"),
                            postFillID: row.ToInt("PostFillID"),
                            layoutID:row.ToInt("LayoutID"),
                            mapTypeCheckFactory,
                            layout);
                        if (mapping != null)
                        {
                            list.Add(mapping);
                        }
                    }

                    return list;
                }
            }
        }

        public DataSet FetchHl7MappingList()
        {
            var cmd = new cCommand(eCommandType.TextAdHocQuery, MappingSelect);
            return _db.RetrieveStatement(cmd);
        }

        private const string MappingSelect =
            "select RecordID, MappingType, ModuleID, InstitutionFieldKey, MappingCheckID, PostFillID, LayoutID from HL7_MappingList ";

    }
}
