using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Edit methods for MHRS 2016-2017 and TAD 2017-2018
	/// DSM 5 fields.
	/// </summary>
	public partial class MHRS_EditMethods2016 : MHRS_EditMethods2015
	{
		#region Constructors...

		internal MHRS_EditMethods2016(): base()
		{

		}

		#endregion

		#region Private...

		/// <summary>
		/// Gets a list of DSM 5 Provisional Diagnosis field keys - Q1a-Q1u.
		/// </summary>
		/// <returns>A list of DSM 5 Provisional Diagnosis field keys - Q1a-Q1u.</returns>
		private List<string> GetDSM5ProvisionalDiagnosisQ1a_Q1u()
		{
			// Twenty-one keys, FK302201 to FK302221, in Q1a-Q1u order. A new list is built on each
			// call, so a caller can change it without affecting other callers.
			return new List<string>() { "FK302201", "FK302202", "FK302203", "FK302204", "FK302205", "FK302206", "FK302207", "FK302208", "FK302209",
										"FK302210", "FK302211", "FK302212", "FK302213", "FK302214", "FK302215", "FK302216", "FK302217", "FK302218",
										"FK302219", "FK302220", "FK302221" };
		}

		/// <summary>
		/// Gets a list of DSM 5 Provisional Diagnosis field keys - Q1a-Q1v.
		/// </summary>
		/// <returns>A list of DSM 5 Provisional Diagnosis field keys - Q1a-Q1v.</returns>
		private List<string> GetDSM5ProvisionalDiagnosisQ1a_Q1v()
		{
			// The Q1a-Q1u keys plus FK302222, giving 22 entries. In this class only the 002870
			// check reads this wider set.
			return new List<string>() { "FK302201", "FK302202", "FK302203", "FK302204", "FK302205", "FK302206", "FK302207", "FK302208", "FK302209",
										"FK302210", "FK302211", "FK302212", "FK302213", "FK302214", "FK302215", "FK302216", "FK302217", "FK302218",
										"FK302219", "FK302220", "FK302221", "FK302222" };
		}

		/// <summary>
		/// If more than one element Q1a-Q1u = 1.
		/// </summary>
		/// <param name="messages">The messages object to collect the messages.</param>
		/// <param name="module">The module reference to check.</param>
		/// <param name="fieldkey">The field key to report the message against.</param>
		private void CheckIsQ1_002800(IMessages messages, IModule module, string fieldkey)
		{
			// This check only reads its own fixed key "002800"; the fieldkey argument does not
			// change which key is reported.
			string			msgkey = "002800";
			bool			EditFailure = false;
			Int32			CountOfEditValues = 0;
			string			FieldKey = "";
			IFieldElement	FieldElement = null;
			IMessage		Message = new cMessage(eMessageType.Information, msgkey, msgkey, "Invalid to record more than one '1' within Q1a-Q1v.");
			List<string>	FieldKeys = GetDSM5ProvisionalDiagnosisQ1a_Q1u();

			for (int i = 0; i < FieldKeys.Count; i++)
			{
				FieldKey = FieldKeys[i];
				FieldElement = cCommonMethods.GetFieldElement(module, FieldKey, 1);
				// Every element is attached to the message whether or not it holds a 1, so a
				// failure points at all of Q1a-Q1u.
				Message.MessageFields.Include(new cMessageField(FieldElement));
				// Only an exact "1" counts; any other value, blank included, leaves the count
				// unchanged.
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "1")
					CountOfEditValues++;
			}

			// Exactly one 1 is allowed, and having no 1 at all also passes this edit.
			if (CountOfEditValues > 1)
				EditFailure = true;

			// A pass still records the key as not applicable rather than adding nothing.
			if (EditFailure)
				messages.Include(Message);
			else
				messages.AddNotApplicableMessageKey(msgkey);
		}

		/// <summary>
		/// If more than one element Q1a-Q1u = 2.
		/// </summary>
		/// <param name="messages">The messages object to collect the messages.</param>
		/// <param name="module">The module reference to check.</param>
		/// <param name="fieldkey">The field key to report the message against.</param>
		private void CheckIsQ1_002810(IMessages messages, IModule module, string fieldkey)
		{
			string			msgkey = "002810";
			bool			EditFailure = false;
			Int32			CountOfEditValues = 0;
			string			FieldKey = "";
			IFieldElement	FieldElement = null;
			IMessage		Message = new cMessage(eMessageType.Information, msgkey, msgkey, "Invalid to record more than one '2' within Q1a-Q1u.");
			List<string>	FieldKeys = GetDSM5ProvisionalDiagnosisQ1a_Q1u();

			for (int i = 0; i < FieldKeys.Count; i++)
			{
				FieldKey = FieldKeys[i];
				FieldElement = cCommonMethods.GetFieldElement(module, FieldKey, 1);
				Message.MessageFields.Include(new cMessageField(FieldElement));
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "2")
					CountOfEditValues++;
			}

			// One 2 or none passes; two or more fail.
			if (CountOfEditValues > 1)
				EditFailure = true;

			if (EditFailure)
				messages.Include(Message);
			else
				messages.AddNotApplicableMessageKey(msgkey);

		}

		/// <summary>
		/// If more than one element Q1a-Q1u = 3.
		/// </summary>
		/// <param name="messages">The messages object to collect the messages.</param>
		/// <param name="module">The module reference to check.</param>
		/// <param name="fieldkey">The field key to report the message against.</param>
		private void CheckIsQ1_002820(IMessages messages, IModule module, string fieldkey)
		{
			// Unlike 002800 and 002810, this key is prefixed with fieldkey, so both the failure
			// message and the not-applicable entry carry that prefix.
			string			msgkey = fieldkey + "_002820";
			bool			EditFailure = false;
			Int32			CountOfEditValues = 0;
			string			FieldKey = "";
			IFieldElement	FieldElement = null;
			IMessage		Message = new cMessage(eMessageType.Information, msgkey, msgkey, "Only one of Q1a-Q1u may = 3.");
			List<string>	FieldKeys = GetDSM5ProvisionalDiagnosisQ1a_Q1u();

			for (int i = 0; i < FieldKeys.Count; i++)
			{
				FieldKey = FieldKeys[i];
				FieldElement = cCommonMethods.GetFieldElement(module, FieldKey, 1);
				Message.MessageFields.Include(new cMessageField(FieldElement));
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "3")
					CountOfEditValues++;
			}

			// One 3 or none passes; two or more fail.
			if (CountOfEditValues > 1)
				EditFailure = true;

			if (EditFailure)
				messages.Include(Message);
			else
				messages.AddNotApplicableMessageKey(msgkey);

		}

		/// <summary>
		/// If a 2 is recorded within Q1a-Q1u without exactly one 1, or a 3 without exactly one 2, generate error.
		/// </summary>
		/// <param name="messages">The messages object to collect the messages.</param>
		/// <param name="module">The module reference to check.</param>
		private void Check_002840(IMessages messages, IModule module)
		{
			bool			EditFailure = false;
			Int32			CountOfEditValue_1 = 0;
			Int32			CountOfEditValue_2 = 0;
			Int32			CountOfEditValue_3 = 0;
			string			FieldKey = "";
			IFieldElement	FieldElement = null;

			IMessage Message = new cMessage(eMessageType.Information, "Q1au_002840", "Q1au_002840", "Invalid Q1a-Q1u. All elements Q1a-Q1u must be completed in order of importance.");
			List<string> FieldKeys = GetDSM5ProvisionalDiagnosisQ1a_Q1u();
			for (int i = 0; i < FieldKeys.Count; i++)
			{
				FieldKey = FieldKeys[i];
				FieldElement = cCommonMethods.GetFieldElement(module, FieldKey, 1);
				Message.MessageFields.Include(new cMessageField(FieldElement));
				// Values other than 1, 2 and 3 are not counted, so rank 4 and above play no part
				// in this edit.
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "1")
					CountOfEditValue_1++;
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "2")
					CountOfEditValue_2++;
				if (cCommonMethods.GetFieldValidValue(FieldElement) == "3")
					CountOfEditValue_3++;
			}

			// A rank 2 needs exactly one rank 1. With counts of 1s, 2s and 3s written as 0,1,0 the
			// edit fails, 1,1,0 passes and 2,1,0 fails.
			if (CountOfEditValue_2 >= 1 && CountOfEditValue_1 != 1)
				EditFailure = true;

			// A rank 3 needs exactly one rank 2, tested apart from the rule above. 1,0,1 fails
			// here, while 1,2,0 passes this edit and the duplicate 2s are reported by 002810.
			if (CountOfEditValue_3 >= 1 && CountOfEditValue_2 != 1)
				EditFailure = true;

			if (EditFailure)
				messages.Include(Message);
			else
				messages.AddNotApplicableMessageKey("Q1au_002840");
		}

		/// <summary>
		/// If any of the fields Q1a-Q1v = 1, return true, otherwise skip edit.
		/// </summary>
		/// <param name="module">The module reference to check.</param>
		/// <returns>Returns true if any of Q1a-Q1v = 1, false otherwise.</returns>
		private bool CheckIsQ1_002870(IModule module)
		{
			// Reads the 22-key list, so a 1 recorded only in Q1v also makes this return true,
			// unlike the Q1a-Q1u checks above.
			List<string>	FieldKeys = GetDSM5ProvisionalDiagnosisQ1a_Q1v();
			string			FieldKey = "";
			Int32			CountOfEditValues = 0;

			for (int i = 0; i < FieldKeys.Count; i++)
			{
				FieldKey = FieldKeys[i];
				if (cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, FieldKey, 1)) == "1")
					CountOfEditValues++;
			}

			if (CountOfEditValues >= 1)
				return true;

			return false;
		}


		#endregion


	}
}
