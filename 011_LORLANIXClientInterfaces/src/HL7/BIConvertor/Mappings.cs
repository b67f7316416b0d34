using System.Collections.Generic;
using System.Linq;

using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class Mappings
{
    private List<IMapping> _mappings;
    /// <summary>
    /// True only when every loaded mapping uses the CPI Talverix check; an empty list also leaves it
    /// true.
    /// </summary>
    private bool isCPIonly_Talverix = true;

    public Mappings(IEnumerable<IMapping> mappings)
    {
        _mappings = mappings.ToList();

        isCPIonly_Talverix = true;
        foreach (var i in _mappings)
        {
            if (i.MappingCheckID != MappingCheckID.CPI_Only_Talverix)
            {
                isCPIonly_Talverix = false;
                break;
            }
        }
    }

    public IMapping GetMapping(HL7Transmission transmission)
    {
        List<IMapping> mappings;
        // CPI-only events, or a Talverix-only configuration, restrict the search to chart mappings
        // regardless of the event.
        if (transmission.ProcessEvent.IsCpiOnly() || isCPIonly_Talverix)
        {
            mappings = _mappings.Where(m => m.Is(MappingType.Chart)).ToList();
        }
        else if (transmission.ProcessEvent.IsDeficiency())
        {
            mappings = _mappings.Where(m => m.Is(MappingType.DEF)).ToList();
        }
        else if (transmission.ProcessEvent.IsVisit())
        {
            mappings = _mappings.Where(m => m.Is(MappingType.Visit)).ToList();
        }
        else
        {
            // Events that are neither CPI-only, deficiency nor visit are rejected rather than
            // mapped.
            throw new System.ArgumentOutOfRangeException(nameof(transmission), "Cannot find correct MappingType for transmission");
        }

        // First match wins, so the load order of mappings decides which one applies when several
        // match.
        var mapping = mappings.Find(m => m.Check(transmission));
        if (mapping == null)
        {
            return new MappingNotFound();
        }
        return mapping;
    }
}
