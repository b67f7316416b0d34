/*
 * Event data for a finished processing run, with a writable flag that asks for the worker to stop.
 */
namespace LORLANIX.Services.Common;

using System;

public class ProcessingFinsihedEventArgs : EventArgs
{
    public bool StopWorker { get; set; }
}
