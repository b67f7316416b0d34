/*
 * Mapping check that first looks up a fixed table of institution numbers. It reads the institution
 * number from the transmission through the mapping's institution field key. If that number is in
 * the table, the mapping matches only when its layout id equals the table's entry. If no number
 * can be read, or it is absent from the table, the decision falls to the institution-based module
 * check.
 */
using System.Collections.Generic;

using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;
using static LORLANIX.ClientInterfaces.Transmission;

namespace LORLANIX.HL7.BIConvertor;

public class cMapTypeCheckModuleGALNEVIK : IMapTypeCheck
{
    private readonly IMapping _mapping;
    private readonly ILayoutSet _layout;

    public cMapTypeCheckModuleGALNEVIK(IMapping mapping, ILayoutSet layout)
    {
        _mapping = mapping;
        _layout = layout;
    }

    public bool Check(HL7Transmission transmission)
    {
        var evrinexMappingMatches = CheckEVRINEX(transmission);
        if (evrinexMappingMatches == null)
        {
            // Null means the table had no say: either no institution number was read, or the
            // number is not listed.
            return new cMapTypeCheckModuleInst(_mapping, _layout).Check(transmission);
        }
        else
        {
            return evrinexMappingMatches.Value;
        }
    }

    /// <summary>
    /// Several institution numbers may share one layout id; a mapping whose layout id appears here
    /// can still match other institutions through the fallback check.
    /// </summary>
    private static readonly Dictionary<string, int> evrinexInstitutionLayoutIdMappings = new()
    {
        { "90113", 10063 },
        { "90906", 10063 },
        { "90904", 10063 },
        { "90107", 10063 },
        { "91113", 10067 },
        { "91107", 10067 },
    };

    private bool? CheckEVRINEX(HL7Transmission transmission)
    {
        if (!TryGetInstitutionNumber(transmission, out var instNumber) ||
            !TryGetEvrinexLayoutId(instNumber, out var layoutId))
        {
            return null;
        }

        // For example, institution "90113" gives 10063, so a mapping with LayoutID 10063 matches
        // and one with LayoutID 10067 returns false without any fallback.
        return _mapping.LayoutID == layoutId;
    }

    private bool TryGetEvrinexLayoutId(string institutionNumber, out int layoutId)
    {
        return evrinexInstitutionLayoutIdMappings.TryGetValue(institutionNumber, out layoutId);
    }

    private bool TryGetInstitutionNumber(HL7Transmission transmission, out string institutionNumber)
    {
        institutionNumber = null;

        var key = _mapping.InstitutionFieldKey;
        // No institution key, or no element under it, means no number, which sends the check to
        // the fallback.
        if (string.IsNullOrEmpty(key))
        {
            return false;
        }

        var element = _mapping.Layout.VisitLayout.LayoutElements[key];
        if (element == null)
        {
            return false;
        }

        // The value is trimmed before lookup, so " 90113 " still finds its entry; a blank or
        // whitespace-only value counts as absent.
        institutionNumber = transmission.GetValue(element.Source)?.Trim();
        return !string.IsNullOrEmpty(institutionNumber);
    }
}
