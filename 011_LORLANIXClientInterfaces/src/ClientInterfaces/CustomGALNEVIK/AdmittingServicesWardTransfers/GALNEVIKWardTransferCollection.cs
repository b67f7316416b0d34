/*
 * Keeps at most one cVisitTransferGALNEVIK per RecordID, so that several transmission lines for
 * the same visit collect their child rows on a single object. Include stores an unseen visit,
 * returns the stored one for a known RecordID, and returns null for RecordID 0. The indexer
 * returns null for unknown keys, and enumeration yields the stored visits.
 */
using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;

public class GALNEVIKWardTransferCollection: IEnumerable<cVisitTransferGALNEVIK>
{
    private Dictionary<long,cVisitTransferGALNEVIK> dictionaryObjects;
public GALNEVIKWardTransferCollection()
{
    dictionaryObjects = new Dictionary<long, cVisitTransferGALNEVIK>();
}
public cVisitTransferGALNEVIK this[long key]
{
    get
    {
        if (dictionaryObjects.ContainsKey(key))
        {
            return dictionaryObjects[key];
        }
        else
        {
            return null;
        }
    }
}

public cVisitTransferGALNEVIK Include(cVisitTransferGALNEVIK visit)
{
    if (visit.RecordID == 0)
    {
        return null;
    }
    // When the RecordID is already known, the argument is dropped, so callers must add rows to the
    // returned object.
    cVisitTransferGALNEVIK theVisit =  this[visit.RecordID];;
    if ( theVisit == null )
    {
        theVisit = visit;
        dictionaryObjects.Add( theVisit.RecordID, theVisit );
    }

    return theVisit;
}

public IEnumerator<cVisitTransferGALNEVIK> GetEnumerator()
{
    foreach (var value in this.dictionaryObjects)
    {
        yield return value.Value;
    }
}
IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
