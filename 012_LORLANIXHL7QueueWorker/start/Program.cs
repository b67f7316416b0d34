using LORLANIX.HL7.Queue;
using LORLANIX.Services.Common;

class Program
{
    static void Main(string[] args)
    {
        // The shared runner hosts and runs the queue worker with this factory's parameters.
        ServiceRunner.Run(new QueueServiceParametersFactory());
    }
}
