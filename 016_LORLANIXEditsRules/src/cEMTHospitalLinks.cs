namespace LORLANIX.EditsRules;

using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

/// <summary>
/// Represents an Hospital link list for a single edit.
/// </summary>
public class cEMTHospitalLinks : IEMTProfileLinks
{
    /// <summary>
    /// The link list - if there are no elements, display for all hospitals 
    /// </summary>
    private List<long> list;

    /// <summary>
    /// Flag to detect redundant calls when disposing
    /// </summary>
    private bool disposed = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="cEMTHospitalLinks"/> class.
    /// </summary>
    public cEMTHospitalLinks()
    {           
        list = new List<long>();
    }

    /// <summary>
    /// Finalizes an instance of the <see cref="cEMTHospitalLinks"/> class.
    /// </summary>
    ~cEMTHospitalLinks()
    {
        Dispose(false);
    }

    /// <summary>
    /// Includes the specifed Hospital link in the existing list
    /// </summary>
    /// <param name="link">The hospital link.</param>
    public void Include(long link)
    {
        // Zero and negative links are discarded, which matters because an empty list means the
        // edit applies to every hospital.
        if (link > 0)
            list.Add(link);
    }

    /// <summary>
    /// Determines whether this instance is valid link the specified hospital link.
    /// </summary>
    /// <param name="link">The link.</param>
    public bool IsValidLink(long link)
    {
        // If a link is not passed OR the list is null OR there are no elements in this list
        // return true - this link is valid for all hospital on all jursidictions
        if (link == 0 || list == null || list.Count == 0)
           return true;

        return list.Contains(link);
    }

    /// <summary>
    /// Dispose of the unmanaged resouces.
    /// </summary>
    public void Dispose()
    {
        // Tell the garbage collector not to call the finalize 
        // method that frees unmanaged resources, because we have
        // already done that in the call to dispose.
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
        if (!disposed)
        {
            // If disposing equals true, dispose all managed 
            // and unmanaged resources.
            if (disposing)
            {
                // Dipsose of this objects resouces and release its underlying pointers
                if (list != null)
                {
                    list.Clear();
                    list = null;
                }
            }
        }

        disposed = true;
    }
}
