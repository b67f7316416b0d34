namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// One interface per ADT event handled; an event set holds one handler of each (IEventSet).
    /// </summary>
    internal interface IA01 : IHL7Event { }
    internal interface IA02 : IHL7Event { }
    internal interface IA03 : IHL7Event { }
    internal interface IA04 : IHL7Event { }
    internal interface IA05 : IHL7Event { }
    internal interface IA06 : IHL7Event { }
    internal interface IA07 : IHL7Event { }
    internal interface IA08 : IHL7Event { }
    internal interface IA10 : IHL7Event { }
    internal interface IA11 : IHL7Event { }
    internal interface IA12 : IHL7Event { }
    internal interface IA13 : IHL7Event { }
    internal interface IA18 : IHL7Event { }
    internal interface IA23 : IHL7Event { }
    internal interface IA28 : IHL7Event { }
    internal interface IA31 : IHL7Event { }
    internal interface IA32 : IHL7Event { }
    internal interface IA34 : IHL7Event { }
    internal interface IA35 : IHL7Event { }
    internal interface IA36 : IHL7Event { }
    internal interface IA39 : IHL7Event { }
    internal interface IA40 : IHL7Event { }
    internal interface IA41 : IHL7Event { }
    internal interface IA44 : IHL7Event { }
    internal interface IA45 : IHL7Event { }
    internal interface IT03 : IHL7Event { }
}
