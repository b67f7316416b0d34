using LORLANIX.HL7.Listener;
using LORLANIX.Services.Common;

class Program
{
    static void Main(string[] args)
    {
        // The shared runner hosts and runs the listener worker with this factory's parameters.
        ServiceRunner.Run(new ListenerServiceParametersFactory());
    }
}
