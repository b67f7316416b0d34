/*
 * Decides which module an A01 message is filed under and hands it to the batch interface. A01
 * turns the module type that EventProcessor works out from the message into a module ID.
 * TalverixA01 always files under the central patient index. Both process the event by running the
 * batch interchange.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

namespace LORLANIX.HL7.QueueWorker
{
	#region Event Types

	#region Admissions

	/// <summary>
	/// Summary description for HL7EventA01.
	/// </summary>
	internal class A01 : HL7Event, IA01
	{
		public override HL7EventType EventType { get { return HL7EventType.A01; } }

		/// <summary>
		/// The switch covers DAD, SDS, NACRS, VHIST, ZENVAFEN, CCRS, VALREFEN, MHRS and DEF. Any
		/// other type, such as CPI or None, is logged as unknown and gives None, which makes
		/// EventProcessor.ProcessEvent skip the message.
		/// </summary>
		public override eModuleID GetModuleID(EventProcessor eventProcessor)
		{
			eModuleType moduleType = eventProcessor.GetModuleType();
			switch (moduleType)
			{
				case eModuleType.DAD:
					return eModuleID.CurrentDAD;
				case eModuleType.SDS:
					return eModuleID.CurrentSDS;
				case eModuleType.NACRS:
					return eModuleID.CurrentNACRS3;
				case eModuleType.VHIST:
					return eModuleID.VisitHistory;
				case eModuleType.ZENVAFEN:
					return eModuleID.CurrentZENVAFEN_Register;
				case eModuleType.CCRS:
					return eModuleID.CurrentCCRS_0A;
				case eModuleType.VALREFEN:
					return eModuleID.CurrentVALREFEN_Admit;
				case eModuleType.MHRS:
					return eModuleID.CurrentMHRSA;
				case eModuleType.DEF:
					return eModuleID.ChartDeficiency;

				default:
					eventProcessor.LogErrorUnknownModuleType(moduleType);
					return eModuleID.None;
			}
		}

		protected override void OnProcessEvent(EventProcessor eventProcessor)
		{
			eventProcessor.RunAsBatchInterface();
		}
	}

	#endregion

	#region Talverix

	internal class TalverixA01 : HL7Event, IA01
	{
		public override HL7EventType EventType { get { return HL7EventType.A01; } }

		public override eModuleID GetModuleID(EventProcessor eventProcessor)
		{
			// No module type lookup here, so institution and deficiency checks never run for this
			// event set.
			return eModuleID.CentralPatientIndex;
		}

		protected override void OnProcessEvent(EventProcessor eventProcessor)
		{
			eventProcessor.RunAsBatchInterface();
		}
	}

	#endregion

	#endregion
}
