// LORLANIX.EditsRules/SDS_InstitutionNumber_States.cs
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Largest set shown: thirty-one states on one module, grouped by blank lines, with the
/// externalOccurrence flag chosen per state.
/// </summary>
public class SDS_InstitutionNumber_States : cStates
{
	public SDS_InstitutionNumber_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		Include( new SDS_InstitutionNumber ( module, false ) );
		Include( new SDS_RegisterNumber ( module, false ) );
		Include( new SDS_ResidenceCode ( module, false ) );
		Include( new SDS_ReAdmitCode ( module, false ) );
		Include( new SDS_DatePatientLeftED ( module, false ) );
		Include( new SDS_TimePatientLeftED ( module, false ) );
		Include( new SDS_MaternalNewbornChart ( module, false ) );
		Include( new SDS_NewbornDischargeDate ( module, false ) );

		// This group of four is created with externalOccurrence true, as are the question states
		// and the two intervention states at the end. Every other state in this set gets false.
		Include( new SDS_InterventionProviderNumber ( module, true ) );
		Include( new SDS_InterventionProviderService ( module, true ) );
		Include( new SDS_Anaesthetist ( module, true ) );
		Include( new SDS_PreAdmitFlag ( module, true ) );

		// Only Question 1, 7, 8, 9, 14, 15 and 17 are registered, each with externalOccurrence
		// true.
		Include( new SDS_Question1 ( module, true ) );
		Include( new SDS_Question7 ( module, true ) );
		Include( new SDS_Question8 ( module, true ) );
		Include( new SDS_Question9 ( module, true ) );
		Include( new SDS_Question14 ( module, true ) );
		Include( new SDS_Question15 ( module, true ) );
		Include( new SDS_Question17 ( module, true ) );

		// Blood-product and body-measure states are built with false. Of the five factor states,
		// none is included here.
		Include( new SDS_TransfusionIndicator ( module, false ) );
		Include( new SDS_RedBloodCell ( module, false ) );
		Include( new SDS_Platelets ( module, false ) );
		Include( new SDS_Plasma ( module, false ) );
		Include( new SDS_Albumin ( module, false ) );
		Include( new SDS_OtherBlood ( module, false ) );
		Include( new SDS_AutoTransfusion ( module, false ) );
		Include( new SDS_Weight ( module, false ) );
		Include( new SDS_WeightKg ( module, false ) );
		Include( new SDS_Height ( module, false ) );

		// Of the restraint states, only MHTypeOfRestraint01 is registered. Slots 02–04 and all
		// MHFrequencyOfRestraint states are absent from this set.
		Include ( new SDS_MHLegalStatusAtAdmission ( module, false ) );
		Include ( new SDS_MHLegalStatusUponArrivalToED( module, false ) );
		Include( new SDS_MHTypeOfRestraint01 ( module, false ) );

		// Both intervention states are built with true. They pass occurrenceNumber through to
		// their rules, unlike the states that read FieldEdit(1).
		Include(new SDS_IntervJointIdentifier(module, true));
		Include(new SDS_IntervRevisionReason(module, true));
    }
}
