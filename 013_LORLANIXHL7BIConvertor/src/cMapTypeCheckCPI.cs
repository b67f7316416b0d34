/*
 * Accepts a message only when its process event is A28, A05 or A31; the mapping is stored but does
 * not affect the result.
 */
using LORLANIX.HL7.Parser;

namespace LORLANIX.HL7.BIConvertor
{
	public class cMapTypeCheckCPI : IMapTypeCheck
	{
		public cMapTypeCheckCPI(IMapping mapping)
		{
			Mapping = mapping;
		}

		private IMapping Mapping { get; set; }

		public bool Check(IHL7ProcessingState hl7)
		{
			if (hl7.ProcessEvent == HL7EventType.A28 || hl7.ProcessEvent == HL7EventType.A05 || hl7.ProcessEvent == HL7EventType.A31)
				return true;
			
			return false;
		}
	}
}
