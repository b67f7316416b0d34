/*
 * Execute accepts a module and patient ID and returns without doing anything.
 */
using System;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    internal static class cSaveChartMHRS
    {
        public static void Execute(IModule module, Int64 patientID)
        {
        }
    }
}
