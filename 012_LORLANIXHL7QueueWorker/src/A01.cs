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
		/// The module ID follows the resolved module type one-to-one. Any other type is logged and
		/// returns None, which makes ProcessEvent skip the message.
		/// </summary>
		public override eModuleID GetModuleID(EventProcessor eventProcessor)
		{
			eModuleType moduleType = eventProcessor.GetModuleType();
			switch (moduleType)
			{
				case eModuleType.Registration:
					return eModuleID.Registration;
				case eModuleType.Scheduling:
					return eModuleID.Scheduling;
				case eModuleType.Appointment:
					return eModuleID.Appointment;
				case eModuleType.HealthInformation:
					return eModuleID.HealthInformation;
				case eModuleType.Education:
					return eModuleID.Education;
				case eModuleType.LabBlood:
					return eModuleID.LabBlood;
				case eModuleType.Immunization:
					return eModuleID.Immunization;
				case eModuleType.Nutrition:
					return eModuleID.Nutrition;
				case eModuleType.Deficiency:
					return eModuleID.Deficiency;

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

		/// <summary>
		/// This variant always targets TimeLineEntity and never consults the institution, so no
		/// institution lookup or warning happens.
		/// </summary>
		public override eModuleID GetModuleID(EventProcessor eventProcessor)
		{
			return eModuleID.TimeLineEntity;
		}

		protected override void OnProcessEvent(EventProcessor eventProcessor)
		{
			eventProcessor.RunAsBatchInterface();
		}
	}

	#endregion

	#endregion
}
