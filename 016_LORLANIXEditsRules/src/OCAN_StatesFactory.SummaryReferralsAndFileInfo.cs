using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Interface for the Edits&Rules states factory.  This class is used to instantiate the states and methods.
	/// </summary>
	public partial class OCAN_StatesFactory : IStatesFactory
	{
		/// <summary>
		/// Assessment questions method OCAN_PresIssues-TTS
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void PresIssues_TTS(IStates parent)
		{
			// The answer for the TTS presenting issue is handled by its own routine only, unlike
			// the "other" issue below, which is tied to a second question.
			this.Subscribe(parent, "OCAN_PresIssues_TTS", new OCANStateMethodGetterDelegate(states => states.PresIssues_TTS));
		}

		/// <summary>
		/// Assessment questions method OCAN_PresIssues-OTH
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void PresIssues_OTH(IStates parent)
		{
			// This method and PresIssuesOther subscribe the same two routines, so a change to
			// either the "other" checkbox or its free-text answer reruns both checks. Keep the two
			// methods in step: a routine added to only one of them would run when one answer
			// changes but not the other.
			this.Subscribe(parent, "OCAN_PresIssues_OTH", new OCANStateMethodGetterDelegate(states => states.PresIssues_OTH));
			this.Subscribe(parent, "OCAN_PresIssuesOther", new OCANStateMethodGetterDelegate(states => states.PresIssuesOther));
		}

		/// <summary>
		/// Assessment questions method OCAN_PresIssuesOther
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void PresIssuesOther(IStates parent)
		{
			// This pairing mirrors PresIssues_OTH, so the free-text question and its checkbox are
			// checked together whichever one changes.
			this.Subscribe(parent, "OCAN_PresIssues_OTH", new OCANStateMethodGetterDelegate(states => states.PresIssues_OTH));
			this.Subscribe(parent, "OCAN_PresIssuesOther", new OCANStateMethodGetterDelegate(states => states.PresIssuesOther));
		}

		/// <summary>
		/// Assessment questions method OCAN_SumActXX
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void SumOfActions(IStates parent)
		{
			// One method handles every summary-of-actions question, so a change to any of them
			// reruns the whole set of routines below. Adding an action domain means adding its
			// subscription here. Otherwise its routine will not run when a summary answer changes.
			this.Subscribe(parent, "OCAN_SumActPriority", new OCANStateMethodGetterDelegate(states => states.SumActPriority));
			this.Subscribe(parent, "OCAN_SumActDomain", new OCANStateMethodGetterDelegate(states => states.SumActDomain));
			// The key and the getter use different names here. The key string is what links the
			// routine to the question, so it must not be changed to match the property name
			// without the matching change wherever the key is defined.
			this.Subscribe(parent, "OCAN_SumActActions", new OCANStateMethodGetterDelegate(states => states.SumActions));

			// The domain action routines below are grouped by area of need, with a blank line
			// between groups. The groups run from living conditions to health, then substance use,
			// relationships and practical skills.
			this.Subscribe(parent, "OCAN_AccommodationActions", new OCANStateMethodGetterDelegate(states => states.AccommodationActions));
			this.Subscribe(parent, "OCAN_FoodActions", new OCANStateMethodGetterDelegate(states => states.FoodActions));
			this.Subscribe(parent, "OCAN_HomeActions", new OCANStateMethodGetterDelegate(states => states.HomeActions));
			this.Subscribe(parent, "OCAN_SelfCareActions", new OCANStateMethodGetterDelegate(states => states.SelfCareActions));

			// These cover the health and safety domains, including the risk to self and to others.
			this.Subscribe(parent, "OCAN_DaytimeActions", new OCANStateMethodGetterDelegate(states => states.DaytimeActions));
			this.Subscribe(parent, "OCAN_PhysHealthActions", new OCANStateMethodGetterDelegate(states => states.PhysHealthActions));
			this.Subscribe(parent, "OCAN_PsychoticActions", new OCANStateMethodGetterDelegate(states => states.PsychoticActions));
			this.Subscribe(parent, "OCAN_ConditionActions", new OCANStateMethodGetterDelegate(states => states.ConditionActions));
			this.Subscribe(parent, "OCAN_PsychDistressActions", new OCANStateMethodGetterDelegate(states => states.PsychDistressActions));
			this.Subscribe(parent, "OCAN_SafetySelfActions", new OCANStateMethodGetterDelegate(states => states.SafetySelfActions));
			this.Subscribe(parent, "OCAN_SafetyOthersActions", new OCANStateMethodGetterDelegate(states => states.SafetyOthersActions));

			// These cover alcohol, drugs and other addictions.
			this.Subscribe(parent, "OCAN_AlcoholActions", new OCANStateMethodGetterDelegate(states => states.AlcoholActions));
			this.Subscribe(parent, "OCAN_DrugsActions", new OCANStateMethodGetterDelegate(states => states.DrugsActions));
			this.Subscribe(parent, "OCAN_OtherAddActions", new OCANStateMethodGetterDelegate(states => states.OtherAddActions));

			// These cover social contact, relationships, sexual expression, child care and other
			// dependants.
			this.Subscribe(parent, "OCAN_CompanyActions", new OCANStateMethodGetterDelegate(states => states.CompanyActions));
			this.Subscribe(parent, "OCAN_RelationshipActions", new OCANStateMethodGetterDelegate(states => states.RelationshipActions));
			this.Subscribe(parent, "OCAN_SexualActions", new OCANStateMethodGetterDelegate(states => states.SexualActions));
			this.Subscribe(parent, "OCAN_ChildCareActions", new OCANStateMethodGetterDelegate(states => states.ChildCareActions));
			this.Subscribe(parent, "OCAN_OtherDepActions", new OCANStateMethodGetterDelegate(states => states.OtherDepActions));

			// These cover basic education, communication, transport, money and benefits.
			this.Subscribe(parent, "OCAN_BasicEdActions", new OCANStateMethodGetterDelegate(states => states.BasicEdActions));
			this.Subscribe(parent, "OCAN_CommunicationActions", new OCANStateMethodGetterDelegate(states => states.CommunicationActions));
			this.Subscribe(parent, "OCAN_TransportActions", new OCANStateMethodGetterDelegate(states => states.TransportActions));
			this.Subscribe(parent, "OCAN_MoneyActions", new OCANStateMethodGetterDelegate(states => states.MoneyActions));
			this.Subscribe(parent, "OCAN_BenefitsActions", new OCANStateMethodGetterDelegate(states => states.BenefitsActions));
		}

		/// <summary>
		/// Assessment questions method OCAN_OptimalReferral
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void OptimalReferral(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_OptimalSpecify
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void OptimalSpecify(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_ActualReferral
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void ActualReferral(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_ActualSpecify
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void ActualSpecify(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_ReasonDiff
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void ReasonDiff(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_ReferralStatus
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void ReferralStatus(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_IsValid
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IsValid(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_IsComplete
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IsComplete(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_AssessStatus
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void AssessStatus(IStates parent)
		{
			// The question is named AssessStatus, but the routine subscribed for it uses the
			// longer AssessmentStatus key.
			this.Subscribe(parent, "OCAN_AssessmentStatus", new OCANStateMethodGetterDelegate(states => states.AssessmentStatus));
		}

		/// <summary>
		/// Assessment questions method OCAN_IsFileCreate
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IsFileCreate(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_IsFileCorrect
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IsFileCorrect(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_IsDelete
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IsDelete(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_AssessmentID
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void AssessmentID(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_OCANVersion
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void OCANVersion(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_SchemaVersion
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void SchemaVersion(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_AssessRevisionNum
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void AssessRevisionNum(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_FileID
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void FileID(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_IARViewConsent
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void IARViewConsent(IStates parent)
		{
			// A change to the viewing-consent answer reruns every consent routine below, covering
			// the consent itself, when it took effect, when and by whom it was obtained, and when
			// it was entered. Keeping them under one question lets the consent details be checked
			// again as a group whenever the consent answer changes.
			this.Subscribe(parent, "OCAN_IARViewingConsent", new OCANStateMethodGetterDelegate(states => states.IARViewingConsent));
			// The key string is used exactly as written, prefix included. Edit it only together
			// with the name it must match.
			this.Subscribe(parent, "OCAN_OCAN_IAR_DateEffected", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_DateEffected));
			// The date and time of consent are kept as separate answers, each with its own
			// routine.
			this.Subscribe(parent, "OCAN_IAR_DateConsentGiven", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_DateConsentGiven));
			this.Subscribe(parent, "OCAN_IAR_TimeConsentGiven", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_TimeConsentGiven));
			this.Subscribe(parent, "OCAN_IAR_WhoObtainedConsent", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_WhoObtainedConsent));
			// The date and time of data entry are kept apart from the date consent was given, so
			// each has its own routine.
			this.Subscribe(parent, "OCAN_IAR_DateInformationEnter", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_DateInformationEnter));
			this.Subscribe(parent, "OCAN_IAR_TimeInformationEnter", new OCANStateMethodGetterDelegate(states => states.OCAN_IAR_TimeInformationEnter));
		}

		/// <summary>
		/// Assessment questions method OCAN_BatchYear
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void BatchYear(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_BatchPeriod
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void BatchPeriod(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_InputDate
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void InputDate(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_InputTime
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void InputTime(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_InputCoder
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void InputCoder(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_FinishDate
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void FinishDate(IStates parent)
		{
		}

		/// <summary>
		/// Assessment questions method OCAN_FinishTime
		/// </summary>
		/// <param name="parent">The current state along with any previous states.</param>
		private void FinishTime(IStates parent)
		{
		}

	}
}
