/*
 * Entry point that passes a new AutoBatchInterfaceParameterFactory to ServiceRunner.Run.
 */
using LORLANIX.AutoBatch;
using LORLANIX.Services.Common;

class Program
{
    static void Main(string[] args)
    {
        ServiceRunner.Run(new AutoBatchInterfaceParameterFactory());
    }
}
