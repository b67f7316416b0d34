/*
 * Serves the mapping for a message from a process-wide rule set. Create loads it once, under a
 * double-checked lock, through a BIConverterContext bound to the shared data access instance.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor.DataLayer;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor
{
    public static class MappingListFactory
    {
        private static readonly BIConverterContext _converterContext;

        private static readonly object sycnRoot = new object();
        private static Mappings mappings = null;



        static MappingListFactory()
        {
            var logger = Utils.Logging.Log.GetLogger();
            var dataAccess = (IDataAccess)cDataAccess.GetInstance();
            _converterContext = new BIConverterContext(logger, dataAccess);

        }

        public static IMapping Create(IHL7ProcessingState hl7)
        {
            if (mappings == null)
            {
                lock (sycnRoot)
                {
                    if (mappings == null)
                    {
                        // If LoadMappings throws, mappings stays null and the next call tries
                        // again. An empty set from a failed query is cached like any other.
                        mappings = _converterContext.LoadMappings();
                    }
                }
            }

            return mappings.GetMapping(hl7);

        }

    }
}
