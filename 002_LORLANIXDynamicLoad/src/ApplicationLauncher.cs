/*
 * Runs an IDynamicLoad entry point and turns any exception it throws into a logged
 * eUnloadState.Error result.
 */
using System;
using LORLANIX.DynamicLoad.Interfaces;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;

namespace LORLANIX.DynamicLoad;

[Serializable]
public class ApplicationLauncher
{
    #region Constructor

    public ApplicationLauncher(IDynamicLoad entryPoint)
    {
        this.EntryPoint = entryPoint ?? throw new ArgumentNullException(nameof(entryPoint));
    }

    #endregion Constructor

    #region Properties

    public IDynamicLoad EntryPoint { get; }

    #endregion Properties
    #region Public methods

    /// <summary>
    /// The arguments are passed through unchanged. Because the catch takes every Exception, callers
    /// get a state value instead of an exception.
    /// </summary>
    public eUnloadState Run(params object[] args)
    {
        try
        {
            return EntryPoint.Run(args);
        }
        catch (Exception e)
        {
            Log.Exception(e);

            return eUnloadState.Error;
        }
    }

    static readonly ILogger Log = Utils.Logging.Log.GetLogger();

    #endregion Public methods
}
