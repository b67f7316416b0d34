/*
 * Loads the converter's mappings through a context built on the shared data-access instance, and
 * caches the result. Every later call returns the same object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.HL7.BIConvertor.DataLayer;
using LORLANIX.Utils.Logging;

namespace LORLANIX.HL7.BIConvertor;

public class MappingListFactory
{
    private readonly BIConverterContext _converterContext;
    private Mappings                    _mappings;
    private readonly object             _sycnRoot = new();

    public MappingListFactory(ILogger logger, IUserProfileLinks userHospitalProfileLinks)
    {
        var dataAccess = cDataAccess.GetInstance();

        _converterContext = new BIConverterContext(logger, dataAccess, userHospitalProfileLinks);
    }

    public Mappings CreateMappings()
    {
        // Double-checked lock: the outer test skips locking once loaded, and the inner test stops
        // two threads that both saw null from loading twice.
        if (_mappings == null)
        {
            lock (_sycnRoot)
            {
                if (_mappings == null)
                {
                    _mappings = _converterContext.LoadMappings();
                }
            }
        }

        return _mappings;
    }
}
