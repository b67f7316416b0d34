/*
 * Validates vocational-status fields in a module record and reports each rule's outcome through
 * IMessages, either by creating a message that names the offending fields or by recording the rule
 * key as not applicable. Each 17c–17m method only gates on record type AA and then hands one field
 * to the shared CheckVocationStatus_000020 helper. HospitalVocationalStatus_000550 picks one of
 * three field lists by record type, AA, DA or FA, and decides from blank counts and a flag set by
 * a second field whether to raise 000550. The lettered 000550 methods read fixed FK field keys
 * from the 1006xx, 1007xx or 1008xx range, chosen by record type. Where a trigger field equals
 * "1", each requires every other listed field to equal "0".
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System;
using System.Text.RegularExpressions;

namespace LORLANIX.EditsRules
{
	public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
	{
		#region; vocational status (17c_000020-17m_000020); 12/1/2017

		//17c_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void PaidAdjusted_17c_000020(IMessages messages, IModule module)
		{
			//called from PaidAdjusted.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// Only record type AA goes on. For any other value the method returns without creating
			// a message or adding a not-applicable key. FK100613 is then passed with rule key
			// 17c_000020 to CheckVocationStatus_000020, which produces the outcome.
			var fieldElement = module.GetFieldElement("FK100613");
			CheckVocationStatus_000020(messages, "17c_000020", fieldElement);
		}
		
		//17d_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void UnpaidFull_17d_000020(IMessages messages, IModule module)
		{
			//called from UnpaidFull.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// Same AA gate as 17c. Under key 17d_000020 the checked field is FK100614, the next
			// key in the FK100611–FK100623 run used by these rules.
			var fieldElement = module.GetFieldElement("FK100614");
			CheckVocationStatus_000020(messages, "17d_000020", fieldElement);
		}
		
		//17e_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void UnpaidPart_17e_000020(IMessages messages, IModule module)
		{
			//called from UnpaidPart.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100615 is checked under 17e_000020.
			var fieldElement = module.GetFieldElement("FK100615");
			CheckVocationStatus_000020(messages, "17e_000020", fieldElement);
		}
		
		//17f_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void UnpaidAdjusted_17f_000020(IMessages messages, IModule module)
		{
			//called from UnpaidAdjusted.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100616 is checked under 17f_000020.
			var fieldElement = module.GetFieldElement("FK100616");
			CheckVocationStatus_000020(messages, "17f_000020", fieldElement);
		}
		
		//17g_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void StudentFull_17g_000020(IMessages messages, IModule module)
		{
			//called from StudentFull.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100617 is checked under 17g_000020.
			var fieldElement = module.GetFieldElement("FK100617");
			CheckVocationStatus_000020(messages, "17g_000020", fieldElement);
		}
		
		//17h_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void StudentPart_17h_000020(IMessages messages, IModule module)
		{
			//called from StudentPart.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100618 is checked under 17h_000020.
			var fieldElement = module.GetFieldElement("FK100618");
			CheckVocationStatus_000020(messages, "17h_000020", fieldElement);
		}
		
		//17i_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void StudentAdjusted_17i_000020(IMessages messages, IModule module)
		{
			//called from StudentAdjusted.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100619 is checked under 17i_000020.
			var fieldElement = module.GetFieldElement("FK100619");
			CheckVocationStatus_000020(messages, "17i_000020", fieldElement);
		}
		
		//17j_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void Unemployed_17j_000020(IMessages messages, IModule module)
		{
			//called from Unemployed.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100620 is checked under 17j_000020. The 17 rules skip FK100620's
			// neighbours only in their letters, not in their keys.
			var fieldElement = module.GetFieldElement("FK100620");
			CheckVocationStatus_000020(messages, "17j_000020", fieldElement);
		}
		
		//17k_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void RetiredAge_17k_000020(IMessages messages, IModule module)
		{
			//called from RetiredAge.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100621 is checked under 17k_000020.
			var fieldElement = module.GetFieldElement("FK100621");
			CheckVocationStatus_000020(messages, "17k_000020", fieldElement);
		}
		
		//17l_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void RetiredDisability_17l_000020(IMessages messages, IModule module)
		{
			//called from RetiredDisability.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100622 is checked under 17l_000020.
			var fieldElement = module.GetFieldElement("FK100622");
			CheckVocationStatus_000020(messages, "17l_000020", fieldElement);
		}
		
		//17m_000020
		//VALUE must be no Not Applicable No Not Reported
		//VALUE must be code 01 through 09
		//Note: vocational status change from 8-31-2019
		public override void None_17m_000020(IMessages messages, IModule module)
		{
			//called from None.Vocational_Status(...)
			if( module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint] != "AA" ) { return; }
			// AA gate, then FK100623 is checked under 17m_000020. It is the last key in the run.
			var fieldElement = module.GetFieldElement("FK100623");
			CheckVocationStatus_000020(messages, "17m_000020", fieldElement);
		}
		#endregion

		#region; hospital vocational status (000550, 17_000550-18a_000550,b,c,d,e,f,g,h,g,j,k); 12/1/2017

		/// <summary>
		/// Check hospital vocational status list
		/// </summary>
		/// <param name="messages"></param>
		/// <param name="module"></param>
		public override void HospitalVocationalStatus_000550(IMessages messages, IModule module)
		{
			// The record type decides which of the three field lists is examined and which extra
			// field can set the flag.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			// Any record type other than AA, DA or FA returns at once, so neither a 000550 message
			// nor a not-applicable key is recorded.
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			// error stays false unless one of the checks below sets it. check800Set marks the case
			// where an entirely blank list is accepted.
			bool error = false;
			bool check800Set = false;
			var moduleID = module.ModuleElement.ModuleID;
			// All three accepted record types assign hvsList below, so the later Count and ToArray
			// calls run on a list.
			List<IFieldElement> hvsList = null;
			// AA uses the list from GetPreHospitalVocationalStatusList.
			if(recordType=="AA")
			{
				//AR Hospital Inpatient (17_000550)
				hvsList = GetPreHospitalVocationalStatusList(module);
				// For AA, FK100902 equal to exactly "4" sets the flag. Any other value, blank
				// included, leaves it false.
				string fk100902 = module.GetFieldElement("FK100902").ValidateValue;
				if(fk100902=="4")
				{
					check800Set = true;
				}
			}
			// DA uses the list from GetPostDischargeHospitalVocationalStatusList.
			if(recordType=="DA")
			{
				//AJ Hospital Inpatient (18_000550)
				hvsList = GetPostDischargeHospitalVocationalStatusList(module);
				string fk100915 = module.GetFieldElement("FK100915").ValidateValue;
				// For DA, the flag is set for every FK100915 value except "1" and "2", so a blank
				// FK100915 also sets it.
				if(fk100915!="1"
				   && fk100915!="2")
				{
					check800Set = true;
				}
			}
			// FA has no flag field, so check800Set stays false and the normal checks always run.
			if(recordType=="FA")
			{
				hvsList = GetFollowUpHospitalVocationalStatusList(module);
			}
			// blanks equals hvsList.Count exactly when every element in the list is blank. Both
			// comparisons below depend on that.
			int blanks = GetCountOfBlankFieldElements(hvsList);
			// The flag survives only when the whole list is blank. Example: AA with FK100902 = "4"
			// and two of ten elements filled gives blanks 8 ≠ 10, so the flag is cleared and the
			// filled values are tested normally.
			if(check800Set && blanks!=hvsList.Count)
			{
				//If an 800 series value was found then only blank is allowed otherwise go ahead and test for the 070 value
				check800Set = false;
			}

			// This runs whenever the flag is not kept. With the flag kept, which means a fully
			// blank list, error stays false and the rule ends as not applicable.
			if(check800Set==false)
			{
				//778
				if (blanks == hvsList.Count)
				{
					// A fully blank list without the flag is an error. Example: AA with FK100902 =
					// "2" and all elements blank sets error.
					error = true;
				}
				else
				{
					// With at least one element filled, the result comes entirely from
					// Check_Zeros_Ones_Neg50s_Neg70s over the whole list.
					error = Check_Zeros_Ones_Neg50s_Neg70s(hvsList);
				}
			}
			
			//Hospital Readmission (R2) and Out of Scope (OS) exception
			if(moduleID==eModuleID.None
			   || moduleID==eModuleID.None)
			{
				// When the module ID equals eModuleID.None and the list is fully blank, any error
				// set above is cleared. A partly filled list keeps the result from the helper.
				if(blanks == hvsList.Count)
				{
					//778i (error must always be false)
					error = false;
				}
			}

			// Every exit from here records exactly one outcome for key 000550.
			if(error)
			{
				// The message lists every element of the chosen list, not only the offending ones.
				messages.Create("000550", hvsList.ToArray());
			}
			else
			{
				// Without an error, the key is marked not applicable. This covers both a passing
				// list and the accepted blank cases.
				messages.AddNotApplicableMessageKey("000550");
			}
		}
		
		//a_000550
		//2017
		public override void PaidFull_a_000550(IMessages messages, IModule module)
		{
			// The record type chooses both the key prefix, 17, 18 or 78, and the FK range, 1006xx,
			// 1007xx or 1008xx.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			// Other record types return with no outcome recorded.
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			// Interim or post modules also return before any outcome is recorded. This differs
			// from the not-applicable branches further down.
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "a_000550";
			// These fields stay null until the record-type branch fills them. The filter above
			// ensures one branch always runs, and vKey's initial value is always replaced.
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement pmpm = null;
			IFieldElement nf = null;
			IFieldElement psych = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				// For AA the trigger is FK100611, checked against FK100612 and FK100620–FK100623.
				vKey = "17a_000550";
				assoc = module.GetFieldElement("FK100611");
				carryOver = module.GetFieldElement("FK100612");
				pmpm = module.GetFieldElement("FK100620");
				nf = module.GetFieldElement("FK100621");
				psych = module.GetFieldElement("FK100622");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				// For DA the same layout is shifted to the 1007xx keys.
				vKey = "18a_000550";
				assoc = module.GetFieldElement("FK100711");
				carryOver = module.GetFieldElement("FK100712");
				pmpm = module.GetFieldElement("FK100720");
				nf = module.GetFieldElement("FK100721");
				psych = module.GetFieldElement("FK100722");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				// For FA the same layout is shifted to the 1008xx keys.
				vKey = "78a_000550";
				assoc = module.GetFieldElement("FK100811");
				carryOver = module.GetFieldElement("FK100812");
				pmpm = module.GetFieldElement("FK100820");
				nf = module.GetFieldElement("FK100821");
				psych = module.GetFieldElement("FK100822");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			// Values are compared as exact strings, so the check does no numeric parsing.
			string vCarryOver = carryOver.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vNf = nf.ValidateValue;
			string vPsych = psych.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// With the trigger at "1", every other field must be exactly "0". Example:
				// FK100612 "0", FK100620 "0", FK100621 blank gives "" != "0", so the message is
				// raised.
				if((vCarryOver!="0")
					|| (vPmpm!="0")
					|| (vNf!="0")
					|| (vPsych!="0")
					|| (vWithheldCdpsUpl!="0"))
				{
					// All six fields are attached, the trigger included.
					messages.Create(vKey, assoc, carryOver, pmpm, nf, psych, withheldCdpsUpl);
				}
				else
				{
					// A trigger of "1" with all five others at "0" passes.
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				// Any trigger value other than "1", blank included, makes the rule not applicable.
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//b_000550
		//2017
		public override void PaidPart_b_000550(IMessages messages, IModule module)
		{
			// Same record-type gate and interim/post exit as a_000550.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "b_000550";
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement pmpm = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				// The same keys as a_000550 are used, minus FK100621 and FK100622. Here FK100612,
				// held in carryOver, is the trigger.
				vKey = "17b_000550";
				assoc = module.GetFieldElement("FK100611");
				carryOver = module.GetFieldElement("FK100612");
				pmpm = module.GetFieldElement("FK100620");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18b_000550";
				assoc = module.GetFieldElement("FK100711");
				carryOver = module.GetFieldElement("FK100712");
				pmpm = module.GetFieldElement("FK100720");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78b_000550";
				assoc = module.GetFieldElement("FK100811");
				carryOver = module.GetFieldElement("FK100812");
				pmpm = module.GetFieldElement("FK100820");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			// The values are read after the branch, so a changed mapping only needs the branch
			// edited.
			string vCarryOver = carryOver.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vCarryOver.Length > 0 && vCarryOver == "1")
			{
				// With carryOver at "1", assoc, pmpm and withheldCdpsUpl must each be exactly "0".
				// A blank value counts as not "0".
				if((vAssoc!="0")
					|| (vPmpm!="0")
					|| (vWithheldCdpsUpl!="0"))
				{
					// The message names all four fields read.
					messages.Create(vKey, assoc, carryOver, pmpm, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//c_000550
		//2017
		public override void PaidAdjusted_c_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as the other lettered 000550 rules.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "c_000550";
			IFieldElement assoc = null;
			IFieldElement pmpm = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				vKey = "17c_000550";
				// Here assoc holds FK100613 (or 713/813), the trigger. FK100620 and FK100623 are
				// the two fields it is checked against.
				assoc = module.GetFieldElement("FK100613");
				pmpm = module.GetFieldElement("FK100620");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18c_000550";
				assoc = module.GetFieldElement("FK100713");
				pmpm = module.GetFieldElement("FK100720");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78c_000550";
				assoc = module.GetFieldElement("FK100813");
				pmpm = module.GetFieldElement("FK100820");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// With the trigger at "1", either checked field differing from "0" raises the
				// message.
				if(vPmpm!="0"
				   || vWithheldCdpsUpl!="0")
				{
					// This message names only pmpm and withheldCdpsUpl, not the trigger field.
					messages.Create(vKey, pmpm, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//d_000550
		//2017
		public override void UnpaidFull_d_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "d_000550";
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement pmpm = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				// d reads the same keys as e, FK100614/615 with FK100620/623. In d the trigger is
				// FK100614.
				vKey = "17d_000550";
				assoc = module.GetFieldElement("FK100614");
				carryOver = module.GetFieldElement("FK100615");
				pmpm = module.GetFieldElement("FK100620");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18d_000550";
				assoc = module.GetFieldElement("FK100714");
				carryOver = module.GetFieldElement("FK100715");
				pmpm = module.GetFieldElement("FK100720");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78d_000550";
				assoc = module.GetFieldElement("FK100814");
				carryOver = module.GetFieldElement("FK100815");
				pmpm = module.GetFieldElement("FK100820");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vCarryOver = carryOver.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// With FK100614 at "1", carryOver, pmpm and withheldCdpsUpl must all be "0".
				if(vCarryOver!="0"
				   || vPmpm!="0"
				   || vWithheldCdpsUpl!="0")
				{
					// All four fields are attached.
					messages.Create(vKey, assoc, carryOver, pmpm, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//e_000550
		//2017
		public override void UnpaidPart_e_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "e_000550";
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement pmpm = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				// The fields match d_000550, but here the trigger is carryOver, FK100615.
				vKey = "17e_000550";
				assoc = module.GetFieldElement("FK100614");
				carryOver = module.GetFieldElement("FK100615");
				pmpm = module.GetFieldElement("FK100620");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18e_000550";
				assoc = module.GetFieldElement("FK100714");
				carryOver = module.GetFieldElement("FK100715");
				pmpm = module.GetFieldElement("FK100720");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78e_000550";
				assoc = module.GetFieldElement("FK100814");
				carryOver = module.GetFieldElement("FK100815");
				pmpm = module.GetFieldElement("FK100820");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vCarryOver = carryOver.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vCarryOver.Length > 0 && vCarryOver == "1")
			{
				// With carryOver at "1", assoc, pmpm and withheldCdpsUpl must all be "0". Example:
				// FK100614 "1" with FK100615 "1" raises both d and e.
				if(vAssoc!="0"
				   || vPmpm!="0"
				   || vWithheldCdpsUpl!="0")
				{
					messages.Create(vKey, assoc, carryOver, pmpm, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//f_000550
		//2017
		public override void UnpaidAdjusted_f_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "f_000550";
			IFieldElement assoc = null;
			IFieldElement pmpm = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				vKey = "17f_000550";
				// The trigger is FK100616 (or 716/816), checked against FK100620 and FK100623
				// only.
				assoc = module.GetFieldElement("FK100616");
				pmpm = module.GetFieldElement("FK100620");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18f_000550";
				assoc = module.GetFieldElement("FK100716");
				pmpm = module.GetFieldElement("FK100720");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78f_000550";
				assoc = module.GetFieldElement("FK100816");
				pmpm = module.GetFieldElement("FK100820");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vPmpm = pmpm.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// Either pmpm or withheldCdpsUpl differing from "0" fails the rule.
				if(vPmpm!="0"
				   || vWithheldCdpsUpl!="0")
				{
					// Unlike c_000550, this message includes the trigger field.
					messages.Create(vKey, assoc, pmpm, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//g_000550
		//2017
		public override void StudentFull_g_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "g_000550";
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				vKey = "17g_000550";
				// g and h share FK100617/618 and FK100623. g triggers on FK100617.
				assoc = module.GetFieldElement("FK100617");
				carryOver = module.GetFieldElement("FK100618");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18g_000550";
				assoc = module.GetFieldElement("FK100717");
				carryOver = module.GetFieldElement("FK100718");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78g_000550";
				assoc = module.GetFieldElement("FK100817");
				carryOver = module.GetFieldElement("FK100818");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vCarryOver = carryOver.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// With the trigger at "1", carryOver and withheldCdpsUpl must both be "0".
				if(vCarryOver!="0" || vWithheldCdpsUpl!="0")
				{
					messages.Create(vKey, assoc, carryOver, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//h_000550
		//2017
		public override void StudentPart_h_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "h_000550";
			IFieldElement assoc = null;
			IFieldElement carryOver = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				vKey = "17h_000550";
				// The keys match g_000550, but the trigger here is carryOver, FK100618.
				assoc = module.GetFieldElement("FK100617");
				carryOver = module.GetFieldElement("FK100618");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18h_000550";
				assoc = module.GetFieldElement("FK100717");
				carryOver = module.GetFieldElement("FK100718");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78h_000550";
				assoc = module.GetFieldElement("FK100817");
				carryOver = module.GetFieldElement("FK100818");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vCarryOver = carryOver.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vCarryOver.Length > 0 && vCarryOver == "1")
			{
				// With carryOver at "1", assoc and withheldCdpsUpl must both be "0".
				if(vAssoc!="0" || vWithheldCdpsUpl!="0")
				{
					messages.Create(vKey, assoc, carryOver, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//i_000550
		//2017
		public override void StudentAdjusted_i_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "i_000550";
			IFieldElement assoc = null;
			IFieldElement withheldCdpsUpl = null;
			//Match record type
			if (recordType == "AA")
			{
				vKey = "17i_000550";
				// Only two fields are read: the trigger FK100619 and FK100623.
				assoc = module.GetFieldElement("FK100619");
				withheldCdpsUpl = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18i_000550";
				assoc = module.GetFieldElement("FK100719");
				withheldCdpsUpl = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78i_000550";
				assoc = module.GetFieldElement("FK100819");
				withheldCdpsUpl = module.GetFieldElement("FK100823");
			}
			//Get values
			string vAssoc = assoc.ValidateValue;
			string vWithheldCdpsUpl = withheldCdpsUpl.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(vAssoc.Length > 0 && vAssoc == "1")
			{
				// With the trigger at "1", a single field, withheldCdpsUpl, must be "0".
				if(vWithheldCdpsUpl!="0")
				{
					messages.Create(vKey, assoc, withheldCdpsUpl);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//j_000550
		//2017
		public override void Unemployed_j_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "j_000550";
			IFieldElement paidFull = null;
			IFieldElement paidPart = null;
			IFieldElement paidAdjusted = null;
			IFieldElement unpaidFull = null;
			IFieldElement unpaidPart = null;
			IFieldElement unpaidAdjusted = null;
			IFieldElement unemployed = null;
			IFieldElement retiredByAge = null;
			IFieldElement retiredDue2Disability = null;
			IFieldElement noneOfAbove = null;
			//Match record type
			if (recordType == "AA")
			{
				// Ten fields are read: FK100611–FK100616 and FK100620–FK100623. FK100617–FK100619
				// are not included.
				vKey = "17j_000550";
				paidFull = module.GetFieldElement("FK100611");
				paidPart = module.GetFieldElement("FK100612");
				paidAdjusted = module.GetFieldElement("FK100613");
				unpaidFull = module.GetFieldElement("FK100614");
				unpaidPart = module.GetFieldElement("FK100615");
				unpaidAdjusted = module.GetFieldElement("FK100616");
				unemployed = module.GetFieldElement("FK100620");
				retiredByAge = module.GetFieldElement("FK100621");
				retiredDue2Disability = module.GetFieldElement("FK100622");
				noneOfAbove = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18j_000550";
				paidFull = module.GetFieldElement("FK100711");
				paidPart = module.GetFieldElement("FK100712");
				paidAdjusted = module.GetFieldElement("FK100713");
				unpaidFull = module.GetFieldElement("FK100714");
				unpaidPart = module.GetFieldElement("FK100715");
				unpaidAdjusted = module.GetFieldElement("FK100716");
				unemployed = module.GetFieldElement("FK100720");
				retiredByAge = module.GetFieldElement("FK100721");
				retiredDue2Disability = module.GetFieldElement("FK100722");
				noneOfAbove = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78j_000550";
				paidFull = module.GetFieldElement("FK100811");
				paidPart = module.GetFieldElement("FK100812");
				paidAdjusted = module.GetFieldElement("FK100813");
				unpaidFull = module.GetFieldElement("FK100814");
				unpaidPart = module.GetFieldElement("FK100815");
				unpaidAdjusted = module.GetFieldElement("FK100816");
				unemployed = module.GetFieldElement("FK100820");
				retiredByAge = module.GetFieldElement("FK100821");
				retiredDue2Disability = module.GetFieldElement("FK100822");
				noneOfAbove = module.GetFieldElement("FK100823");
			}
			//Get values
			string v01 = paidFull.ValidateValue;
			string v02 = paidPart.ValidateValue;
			string v03 = paidAdjusted.ValidateValue;
			string v04 = unpaidFull.ValidateValue;
			string v05 = unpaidPart.ValidateValue;
			string v06 = unpaidAdjusted.ValidateValue;
			string v07 = unemployed.ValidateValue;
			string v08 = retiredByAge.ValidateValue;
			string v09 = retiredDue2Disability.ValidateValue;
			string v10 = noneOfAbove.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(v07.Length > 0 && v07 == "1")
			{
				// With unemployed (FK100620) at "1", all nine other fields must be exactly "0".
				// Example: nine "0" values pass, but one blank among them raises the message.
				if(v01!="0" || v02!="0" || v03!="0" || v04!="0" || v05!="0" || v06!="0" || v08!="0" || v09!="0" || v10!="0")
				{
					// All ten fields are attached, the trigger included.
					messages.Create(vKey, paidFull, paidPart, paidAdjusted, unpaidFull, unpaidPart, unpaidAdjusted, unemployed, retiredByAge, retiredDue2Disability, noneOfAbove);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		
		//k_000550
		//2017
		public override void RetiredAge_k_000550(IMessages messages, IModule module)
		{
			// Same gate and interim/post exit as above.
			string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.SkipAttachmentPoint];
			if( recordType != "AA" && recordType != "DA" && recordType != "FA" ) { return; }
			var moduleID = module.ModuleElement.ModuleID;
			//Has to be final to have a value
			if(IsInterim(moduleID) || IsPost(moduleID)) { return; }
			//Init
			string vKey = "k_000550";
			IFieldElement paidFull = null;
			IFieldElement unemployed = null;
			IFieldElement retiredByAge = null;
			IFieldElement retiredDue2Disability = null;
			IFieldElement noneOfAbove = null;
			//Match record type
			if (recordType == "AA")
			{
				// Five fields are read: FK100611 and FK100620–FK100623. retiredByAge, FK100621, is
				// the trigger.
				vKey = "17k_000550";
				paidFull = module.GetFieldElement("FK100611");
				unemployed = module.GetFieldElement("FK100620");
				retiredByAge = module.GetFieldElement("FK100621");
				retiredDue2Disability = module.GetFieldElement("FK100622");
				noneOfAbove = module.GetFieldElement("FK100623");
			}
			else if (recordType == "DA")
			{
				vKey = "18k_000550";
				paidFull = module.GetFieldElement("FK100711");
				unemployed = module.GetFieldElement("FK100720");
				retiredByAge = module.GetFieldElement("FK100721");
				retiredDue2Disability = module.GetFieldElement("FK100722");
				noneOfAbove = module.GetFieldElement("FK100723");
			}
			else if (recordType == "FA")
			{
				vKey = "78k_000550";
				paidFull = module.GetFieldElement("FK100811");
				unemployed = module.GetFieldElement("FK100820");
				retiredByAge = module.GetFieldElement("FK100821");
				retiredDue2Disability = module.GetFieldElement("FK100822");
				noneOfAbove = module.GetFieldElement("FK100823");
			}
			//Get values
			string v01 = paidFull.ValidateValue;
			string v02 = unemployed.ValidateValue;
			string v03 = retiredByAge.ValidateValue;
			string v04 = retiredDue2Disability.ValidateValue;
			string v05 = noneOfAbove.ValidateValue;
			//Edit condition (preliminary screening by if is very efficient)
			if(v03.Length > 0 && v03 == "1")
			{
				// With retiredByAge at "1", paidFull, unemployed, retiredDue2Disability and
				// noneOfAbove must each be "0". Otherwise all five fields are reported.
				if(v01!="0" || v02!="0" || v04!="0" || v05!="0")
				{
					messages.Create(vKey, paidFull, unemployed, retiredByAge, retiredDue2Disability, noneOfAbove);
				}
				else
				{
					messages.AddNotApplicableMessageKey(vKey);
				}
			}
			else
			{
				messages.AddNotApplicableMessageKey(vKey);
			}
		}
		#endregion

	}
}
