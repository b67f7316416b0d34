/*
 * Declares the two batch-conflict operations: a yes/no conflict check and a conflict listing.
 */
using System.Data;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.Utility;

/// <summary>
/// Batch conflict checks.
/// </summary>
internal interface IBatchCheck
    {
    bool Check(IModule module, IFileSettings fileSettings);

    DataSet List(IModule module, IFileSettings fileSettings);
    }
