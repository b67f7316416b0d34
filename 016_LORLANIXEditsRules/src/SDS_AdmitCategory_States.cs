// LORLANIX.EditsRules/SDS_AdmitCategory_States.cs
// 2011/08/05 - add state SDS_SecondChartRegisterNumber, SDS_ChartNumber
// 2016/12/09 - Converted to LORLANIX rules EditsRules project.

namespace LORLANIX.EditsRules;

/// <summary>
/// Bundles fifteen validation states for the same module: the constructor builds each cState with
/// externalOccurrence set to false and registers it with Include, in the order listed.
/// </summary>
public class SDS_AdmitCategory_States : cStates
{
	public SDS_AdmitCategory_States ( LORLANIX.ClassInterfaces.IModule module )
	{
		// RegisterNumber, ResidenceCode, MaternalNewbornChart, NewbornDischargeDate,
		// AutopsyPerformed and CoronerCase are also registered by SDS_EntryCode_States, and each
		// set constructs its own instances, so a change to one list does not carry over to the
		// other.
		Include( new SDS_RegisterNumber ( module, false ) );
		Include( new SDS_ResponsibleForPayment ( module, false ) );
		Include( new SDS_ResidenceCode ( module, false ) );
		Include( new SDS_AdmitCategory ( module, false ) );
		Include( new SDS_MaternalNewbornChart ( module, false ) );
		Include( new SDS_NewbornDischargeDate ( module, false ) );
		Include( new SDS_UniqueLifetimeID ( module, false ) );
		Include( new SDS_TransfusionIndicator ( module, false ) );
		Include( new SDS_RedBloodCell ( module, false ) );
		Include( new SDS_Platelets ( module, false ) );
		Include( new SDS_Plasma ( module, false ) );
		Include( new SDS_Albumin ( module, false ) );
		Include( new SDS_OtherBlood ( module, false ) );
		Include( new SDS_AutopsyPerformed ( module, false ) );
		Include( new SDS_CoronerCase ( module, false ) );
	}
}
