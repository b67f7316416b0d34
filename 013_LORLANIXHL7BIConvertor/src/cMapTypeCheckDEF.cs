namespace LORLANIX.HL7.BIConvertor
{
    /// <summary>
    /// Identifies mappings for batches or where there is no specified check for the incoming HL7 event.
    /// </summary>
    public class cMapTypeCheckDEF : IMapTypeCheck
    {

        public cMapTypeCheckDEF(IMapping mapping)
        {
            Mapping = mapping;
        }

        private IMapping Mapping { get; set; }

        /// <summary>
        /// Accepts only OMJ and OMN process events. The mapping it is given is not consulted.
        /// </summary>
        public bool Check(IHL7ProcessingState hl7)
        {
            if (hl7.ProcessEvent == HL7EventType.OMJ || hl7.ProcessEvent == HL7EventType.OMN)
                return true;

            return false;
        }
    }
}
