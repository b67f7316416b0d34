/*
 * Decides, field by field, whether an abstract's reproductive-care, death and option fields are
 * enabled, by turning a few input values into a state result. Most methods return a new
 * cStateResult that carries a fixed rule id, the value 1, an enabled or disabled state, status
 * None and a boolean flag. The reproductive methods branch on the reproductive-care code string,
 * sometimes with the province code or the CheckReprod helpers. The death methods branch on the
 * discharge disposition value "07". The basic-option methods pass their arguments to
 * SDS_BasicOption. None of the shown methods read or write instance fields, so they can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using System.Data.Common;

namespace LORLANIX.EditsRules
{
	public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
	{
		/// <summary>
		/// Compares the first character of the institution number, as returned by Left(1), with "4"
		/// and "9". Upper-casing the indicator makes "y" and "Y" count alike. Together the two
		/// checks enable the field whenever the indicator is Y, whatever the institution: "5123"
		/// with "y" takes the first branch, and "4123" with "Y" takes the second.
		/// </summary>
		public override IStateResult SDS_AutoTransfusion(IFieldEdit institutionNumber, IFieldEdit transfusionIndicator)
		{
			//FK21823
			if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9" && transfusionIndicator.ValidateValue.ToUpper() == "Y")
			{
				return new cStateResult("FK21823",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			// Runs only when the first check failed. Either the institution starts with 4 or 9, or
			// the indicator is not Y, in which case the inner test fails too.
			if (institutionNumber.Left(1) == "4" || institutionNumber.Left(1) == "9")
			{
				if (transfusionIndicator.ValidateValue.ToUpper() == "Y")
				{
					return new cStateResult("FK21823",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Reached when the indicator is anything other than Y, including empty. The field is
			// disabled, with the flag set to true.
			return new cStateResult("FK21823",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Enables the field for reproductive-care codes "3", "5" and "4", and disables it with
		/// flag true for any other code. Within an enabled code the nested branches lead to the
		/// same result, so a helper's answer does not change the state returned here.
		/// </summary>
		public override IStateResult SDS_PrevTermDelivery(string reproductiveCare, string provinceCode,
															  IFieldEdit previousTerm, IFieldEdit previousPreTerm,
															  IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
															  IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
		{
			//FK21902
			if (reproductiveCare == "3")
			{
				// Because || short-circuits, the helper is not called for province "ON" or "MB".
				// For other provinces CheckReprodFieldsObs runs on the five previous-history
				// fields before the result is built.
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Code "5" does not consult the province, so CheckReprodFieldsObs is called for every
			// province.
			if (reproductiveCare == "5")
			{
				if (CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Code "4" uses CheckReprodfieldsTA, which takes the gestational age in place of the
			// live-birth field. The same ON/MB short-circuit applies.
			if (reproductiveCare == "4")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic, gestationalAge))
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21902",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Any code outside 3, 4 and 5 ends here, for example "1", "2", "0" or an empty string.
			// The comparisons are exact and case-sensitive, so " 3" also lands here.
			return new cStateResult("FK21902",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same branch layout and helper calls as SDS_PrevTermDelivery, but under rule id FK21903.
		/// Edits to the code list or province list should be made to every sibling method so that
		/// they stay alike.
		/// </summary>
		public override IStateResult SDS_PrevPreTermDelivery(string reproductiveCare, string provinceCode,
																 IFieldEdit previousTerm, IFieldEdit previousPreTerm,
																 IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
																 IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
		{
			//FK21903
			if (reproductiveCare == "3")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "5")
			{
				if (CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "4")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic, gestationalAge))
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21903",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			return new cStateResult("FK21903",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same branch layout as the other previous-history methods, reporting rule id FK21904.
		/// </summary>
		public override IStateResult SDS_PrevSpontAbortions(string reproductiveCare, string provinceCode,
																IFieldEdit previousTerm, IFieldEdit previousPreTerm,
																IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
																IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
		{
			//FK21904
			if (reproductiveCare == "3")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "5")
			{
				if (CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "4")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic, gestationalAge))
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21904",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			return new cStateResult("FK21904",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same branch layout as the other previous-history methods, reporting rule id FK21905.
		/// </summary>
		public override IStateResult SDS_PrevTherAbortions(string reproductiveCare, string provinceCode,
															   IFieldEdit previousTerm, IFieldEdit previousPreTerm,
															   IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
															   IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
		{
			//FK21905
			if (reproductiveCare == "3")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "5")
			{
				if (CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "4")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic, gestationalAge))
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21905",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			return new cStateResult("FK21905",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Differs from its siblings in having no code "4" branch and no gestational-age parameter.
		/// Only codes "3" and "5" enable the field.
		/// </summary>
		public override IStateResult SDS_PrevLiveBirths(string reproductiveCare, string provinceCode, IFieldEdit previousTerm,
															IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
															IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth)
		{
			//FK21906
			if (reproductiveCare == "3")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21906",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21906",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			if (reproductiveCare == "5")
			{
				if (CheckReprodFieldsObs(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic,
															  previousLiveBirth))
				{
					return new cStateResult("FK21906",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21906",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Code "4" falls through to here, so for that code this field is disabled while the
			// other previous-history fields are enabled.
			return new cStateResult("FK21906",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Enables the field for codes "1", "3" and "5" at once, with no helper call. Code "4" goes
		/// through the ON/MB test and CheckReprodfieldsTA. Every other code disables it.
		/// </summary>
		public override IStateResult SDS_GestationalAge(string reproductiveCare, string provinceCode,
															IFieldEdit previousTerm, IFieldEdit previousPreTerm,
															IFieldEdit previousSpontaneous, IFieldEdit previousTherapeutic,
															IFieldEdit gestationalAge)
		{
			//FK21907
			if (reproductiveCare == "1" || reproductiveCare == "3" || reproductiveCare == "5")
			{
				// Code "1" is accepted here, although the previous-history methods disable their
				// fields for it.
				return new cStateResult("FK21907",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}

			// As in the sibling methods, both inner branches give Enable. The helper runs only
			// when the province is not ON or MB.
			if (reproductiveCare == "4")
			{
				if (provinceCode == "ON" || provinceCode == "MB" || CheckReprodfieldsTA(previousTerm, previousPreTerm,
															  previousSpontaneous, previousTherapeutic, gestationalAge))
				{
					return new cStateResult("FK21907",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
				else
				{
					return new cStateResult("FK21907",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			return new cStateResult("FK21907",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// The Manitoba test comes first, so "MB" with a code such as "1" can still enable the
		/// field when CheckPatientServiceObsDelivery returns true for the service list. For any
		/// other province, &amp;&amp; skips that call and only code "3" enables the field.
		/// </summary>
		public override IStateResult SDS_DeliveryDate(string reproductiveCare, string provinceCode,
														  List<IFieldEdit> patientServices)
		{
			//FK21908
			if (provinceCode == "MB" && CheckPatientServiceObsDelivery(patientServices))
			{
				return new cStateResult("FK21908",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			// Reached when the province is not MB or the service check failed. Code "3" enables
			// the field whatever the province.
			if (reproductiveCare == "3")
			{
				return new cStateResult("FK21908",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK21908",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// The ON/MB branch and the general branch both require code "3". The result is therefore
		/// Enable exactly when the code is "3", whatever the province.
		/// </summary>
		public override IStateResult SDS_DeliveryTime(string reproductiveCare, string provinceCode)
		{
			//FK21909
			if (provinceCode == "ON" || provinceCode == "MB")
			{
				if (reproductiveCare == "3")
				{
					return new cStateResult("FK21909",
											1,
											eFieldEnabled.Enable,
											eFieldStatus.None,
											false);
				}
			}
			// Also covers ON and MB with a code other than "3", which skip the inner return above
			// and then fail here as well.
			if (reproductiveCare == "3")
			{
				return new cStateResult("FK21909",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK21909",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// The state is held in a local variable so that code "3" can switch it. The field starts
		/// disabled, becomes enabled for code "3", and is disabled again once all four date and
		/// time values are valid.
		/// </summary>
		public override IStateResult SDS_LaborLOSHours(string reproductiveCare,
														 IFieldEdit deliveryDate, IFieldEdit deliveryTime,
														 IFieldEdit firstStageDate, IFieldEdit firstStageTime)
		{
			//FK21920
			eFieldEnabled requiredEnabled = eFieldEnabled.Disable;
			// Outside code "3" the initial Disable is kept and returned with flag true.
			if (reproductiveCare == "3")
			{
				requiredEnabled = eFieldEnabled.Enable;
				// All four checks must pass. For example, valid delivery date, delivery time and
				// first-stage date with an empty first-stage time make IsTime fail, so the field
				// stays enabled.
				if (cCommonMethods.IsDate(deliveryDate.ValidateValue) && cCommonMethods.IsTime(deliveryTime.ValidateValue) &&
					cCommonMethods.IsDate(firstStageDate.ValidateValue) && cCommonMethods.IsTime(firstStageTime.ValidateValue))
				{
					requiredEnabled = eFieldEnabled.Disable;
				}
				// For code "3" the flag is false whether the state ended up enabled or disabled.
				return new cStateResult("FK21920",
										1,
										requiredEnabled,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK21920",
									1,
									requiredEnabled,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Enables the field only for code "4". A gestational age of exactly "99" is tested first,
		/// but it leads to the same enabled result as the plain code-4 check below.
		/// </summary>
		public override IStateResult SDS_LastMensesDate(string reproductiveCare, IFieldEdit gestationalAge)
		{
			//FK21910
			if (reproductiveCare == "4" && gestationalAge.ValidateValue == "99")
			{
				return new cStateResult("FK21910",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			// Any other gestational age under code "4", including an empty one, enables the field
			// too.
			if (reproductiveCare == "4")
			{
				return new cStateResult("FK21910",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK21910",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}


		/// <summary>
		/// Enables the field for codes "2" and "3", reporting rule id FK21911. Every other code
		/// disables it with flag true.
		/// </summary>
		public override IStateResult SDS_BreastFeedingDischarge(string reproductiveCare, string provinceCode)
		{
			if (reproductiveCare == "2" || reproductiveCare == "3")
			{
				return new cStateResult("FK21911",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK21911",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Disables the field only for an empty code or "0", and enables it for any other non-empty
		/// code, even ones no other method here recognises, such as "7". The code must not be null,
		/// because Length is read directly.
		/// </summary>
		public override IStateResult SDS_InitialOR(string reproductiveCare)
		{
			//FK21912
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21912",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21912",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule as SDS_InitialOR, reporting rule id FK21913.
		/// </summary>
		public override IStateResult SDS_SubsequentOR(string reproductiveCare)
		{
			//FK21913
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21913",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21913",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule, reporting rule id FK21914.
		/// </summary>
		public override IStateResult SDS_Sterilization(string reproductiveCare)
		{
			//FK21914
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21914",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21914",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule, reporting rule id FK21915.
		/// </summary>
		public override IStateResult SDS_Complication1(string reproductiveCare)
		{
			//FK21915
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21915",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21915",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule, reporting rule id FK21916.
		/// </summary>
		public override IStateResult SDS_Complication2(string reproductiveCare)
		{
			//FK21916
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21916",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21916",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule, reporting rule id FK21917.
		/// </summary>
		public override IStateResult SDS_Complication3(string reproductiveCare)
		{
			//FK21917
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21917",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21917",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Same empty-or-"0" rule, reporting rule id FK21918.
		/// </summary>
		public override IStateResult SDS_ReprodComments(string reproductiveCare)
		{
			//FK21918
			if (reproductiveCare.Length == 0 || reproductiveCare == "0")
			{
				return new cStateResult("FK21918",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										true);
			}
			return new cStateResult("FK21918",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// Any one of three conditions enables the field. Entry code and admission category are
		/// upper-cased, so "s" matches. The discharge disposition must equal "07" exactly, so "7"
		/// or " 07" does not match.
		/// </summary>
		public override IStateResult SDS_AutopsyPerformed(IFieldEdit entryCode, IFieldEdit admissionCategory,
															  IFieldEdit dischargeDisposition)
		{
			//FK22204
			if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" ||
				dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22204",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22204",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same three-way test as SDS_AutopsyPerformed, reporting rule id FK22205.
		/// </summary>
		public override IStateResult SDS_CoronerCase(IFieldEdit entryCode, IFieldEdit admissionCategory,
														 IFieldEdit dischargeDisposition)
		{
			//FK22205
			if (entryCode.ValidateValue.ToUpper() == "S" || admissionCategory.ValidateValue.ToUpper() == "S" ||
				dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22205",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22205",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		public override IStateResult SDS_DeathInSCU(IFieldEdit dischargeDisposition, IFieldEdit scuNumber)
		{
			return null;
		}

		/// <summary>
		/// The two checks split on whether the main intervention line is empty. Both give Enable,
		/// so the result depends only on the discharge disposition being "07".
		/// </summary>
		public override IStateResult SDS_DeathInOR(IFieldEdit dischargeDisposition, IFieldEdit mainInterventionLine)
		{
			//FK22202
			if (dischargeDisposition.ValidateValue == "07" && mainInterventionLine.ValidateValue.Length > 0)
			{
				return new cStateResult("FK22202",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			// Catches "07" with an empty intervention line. Any disposition other than "07" falls
			// through to Disable.
			if (dischargeDisposition.ValidateValue == "07" && mainInterventionLine.ValidateValue.Length == 0)
			{
				return new cStateResult("FK22202",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}

			return new cStateResult("FK22202",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Enabled only when the discharge disposition is exactly "07", and disabled with flag true
		/// otherwise. The remaining death-timing methods below apply the same single test under
		/// their own rule ids.
		/// </summary>
		public override IStateResult SDS_DeathLessTwoPO(IFieldEdit dischargeDisposition)
		{
			//FK22206
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22206",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22206",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22207.
		/// </summary>
		public override IStateResult SDS_DeathTwoTenPO(IFieldEdit dischargeDisposition)
		{
			//FK22207
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22207",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22207",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22208.
		/// </summary>
		public override IStateResult SDS_DeathGreaterTenPO(IFieldEdit dischargeDisposition)
		{
			//FK22208
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22208",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22208",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22209.
		/// </summary>
		public override IStateResult SDS_DeathAfterAdmit(IFieldEdit dischargeDisposition)
		{
			//FK22209
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22209",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22209",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22210.
		/// </summary>
		public override IStateResult SDS_TraumaDeath(IFieldEdit dischargeDisposition)
		{
			//FK22210
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22210",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22210",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22211.
		/// </summary>
		public override IStateResult SDS_PregnancyDeath(IFieldEdit dischargeDisposition)
		{
			//FK22211
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22211",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22211",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Same "07" test, reporting rule id FK22212.
		/// </summary>
		public override IStateResult SDS_OtherDeath(IFieldEdit dischargeDisposition)
		{
			//FK22212
			if (dischargeDisposition.ValidateValue == "07")
			{
				return new cStateResult("FK22212",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return new cStateResult("FK22212",
									1,
									eFieldEnabled.Disable,
									eFieldStatus.None,
									true);
		}

		/// <summary>
		/// Takes no input and always returns Enable with flag false under rule id FK22702.
		/// </summary>
		public override IStateResult SDS_LOSDays()
		{
			//FK22702
			return new cStateResult("FK22702",
									1,
									eFieldEnabled.Enable,
									eFieldStatus.None,
									false);
		}

		/// <summary>
		/// The flag is false in both branches. Only the enabled state depends on the input.
		/// </summary>
		public override IStateResult SDS_IsComplete(IFieldEdit isValid)
		{
			//FK22603
			IStateResult results;
			// Upper-casing makes "e" and "E" both disable the field. Any other value, including an
			// empty one, enables it.
			if (isValid.ValidateValue.ToUpper() == "E")
			{
				results = new cStateResult("FK22603",
										1,
										eFieldEnabled.Disable,
										eFieldStatus.None,
										false);
			}
			else
			{
				results = new cStateResult("FK22603",
										1,
										eFieldEnabled.Enable,
										eFieldStatus.None,
										false);
			}
			return results;
		}

		/// <summary>
		/// The five basic-option methods differ only in the rule id and the eProfileElement value
		/// they pass on. The returned state comes entirely from SDS_BasicOption, using the supplied
		/// core controller and module element.
		/// </summary>
		public override IStateResult SDS_BasicOption1(ICoreController coreController, IModuleElement moduleElement)
		{
			//FK21502
			return SDS_BasicOption(coreController, moduleElement, "FK21502", eProfileElement.MothBasicOption1);
		}

		/// <summary>
		/// Passes rule id FK21503 and MothBasicOption2.
		/// </summary>
		public override IStateResult SDS_BasicOption2(ICoreController coreController, IModuleElement moduleElement)
		{
			//FK21503
			return SDS_BasicOption(coreController, moduleElement, "FK21503", eProfileElement.MothBasicOption2);
		}

		/// <summary>
		/// Passes rule id FK21504 and MothBasicOption3.
		/// </summary>
		public override IStateResult SDS_BasicOption3(ICoreController coreController, IModuleElement moduleElement)
		{
			//FK21504
			return SDS_BasicOption(coreController, moduleElement, "FK21504", eProfileElement.MothBasicOption3);
		}

		/// <summary>
		/// Passes rule id FK21505 and MothBasicOption4.
		/// </summary>
		public override IStateResult SDS_BasicOption4(ICoreController coreController, IModuleElement moduleElement)
		{
			//FK21505
			return SDS_BasicOption(coreController, moduleElement, "FK21505", eProfileElement.MothBasicOption4);
		}

		/// <summary>
		/// Passes rule id FK21506 and MothBasicOption5.
		/// </summary>
		public override IStateResult SDS_BasicOption5(ICoreController coreController, IModuleElement moduleElement)
		{
			//FK21506
			return SDS_BasicOption(coreController, moduleElement, "FK21506", eProfileElement.MothBasicOption5);
		}
	}
}
