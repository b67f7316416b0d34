using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// One occurrence of a field, holding its values by key; every write goes through the indexer
    /// so that input, interface and system values are validated and dependent values refilled.
    /// </summary>
    public class cFieldElement : IFieldElement
	{
		private Dictionary<eFieldValueKey, string> list;

		private IFieldDataTypeValidator fieldDataTypeValidator;

		private IFieldElementFill fieldElementFill;

		private FieldElementCallbackUpdateValue fieldElementCallbackUpdateValue;

		private FieldElementCallbackUpdateInput fieldElementCallbackUpdateInput;

		private FieldElementCallbackUpdateInterface fieldElementCallbackUpdateInterface;

		private FieldElementCallbackUpdateStatus fieldElementCallbackUpdateStatus;

		private FieldElementCallbackUpdateEnabled fieldElementCallbackUpdateEnabled;

		private eFieldEnabled fieldEnabled;

		private eFieldStatus fieldStatus;

		private ICoreControlDetail CoreControlDetail { get; set; }

		public IFieldDetail FieldDetail { get; private set; }

		public int OccurrenceNumber { get; set; }

		/// <summary>
		/// Reads never throw: a missing key or a null entry yields an empty string.
		/// </summary>
		public string this[eFieldValueKey key]
		{
			get
			{
				if (list.ContainsKey(key) && list[key] != null)
				{
					return list[key].ToString();
				}
				return "";
			}
			set
			{
				// The Process methods below index list directly, so the key has to exist before
				// any of them runs.
				if (!list.ContainsKey(key))
				{
					list.Add(key, "");
				}

				// Each Process method handles one key and returns at once for any other; only
				// ProcessValue stores plain keys, and it skips SystemValue, NoRuleValue,
				// InputValue and InterfaceInValue, which are stored only through validation.
				ProcessInterchangeValue(key, value);
				ProcessInputValue(key, value);
				ProcessInputSystemValue(key, value);
				ProcessSystemValue(key, value);
				ProcessNoRuleValue(key, value);
				ProcessValue(key, value);
			}
		}
		
		public eInputProcessStatus InputProcessStatus { get; private set; }

		public eFieldEnabled FieldEnabled
		{
			get
			{
				return fieldEnabled;
			}
			set
			{
				// For AlwaysEditable and ClosedEditable access levels, or when the field started
				// as MustNotChange, any requested value is forced to MustNotChange.
				if (FieldDetail.AccessLevel == eAccessLevel.AlwaysEditable || FieldDetail.AccessLevel == eAccessLevel.ClosedEditable || FieldDetail.OriginalFieldEnabled == eFieldEnabled.MustNotChange)
				{
					value = eFieldEnabled.MustNotChange;
				}

				// The callback fires only on a real change, so setting the same value twice
				// notifies once.
				if (fieldEnabled != value)
				{
					fieldEnabled = value;
					fieldElementCallbackUpdateEnabled?.Invoke(this);
				}
			}
		}

		public eFieldStatus FieldStatus
		{
			get
			{
				return fieldStatus;
			}

			set
			{
				ProcessFieldStatus(value);
			}
		}

		public bool IsUpdated
		{
			get
			{
				// Unlike IsChanged, this counts only fields bound to a table. For look-up fields,
				// moving between "0" and empty is not an update, because both mean no selection.
				if (FieldDetail.TableName.Length > 0 && (this[eFieldValueKey.SystemValue].Trim() != this[eFieldValueKey.OriginalValue].Trim()))
				{
					if (FieldDetail.LookUpLayout > 0)
					{
						if ((this[eFieldValueKey.SystemValue].Trim() != "0" && this[eFieldValueKey.SystemValue].Trim().Length > 0) ||
							(this[eFieldValueKey.OriginalValue].Trim() != "0" && this[eFieldValueKey.OriginalValue].Trim().Length > 0))
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}

				return false;
			}
		}

		public bool IsChanged
		{
			get
			{
				// For look-up fields "0" and empty both mean no selection, so a change between
				// them does not count; "0" to "12" does.
				if ((this[eFieldValueKey.SystemValue].Trim() != this[eFieldValueKey.OriginalValue].Trim()))
				{
					if (FieldDetail.LookUpLayout > 0)
					{
						if ((this[eFieldValueKey.SystemValue].Trim() != "0" && this[eFieldValueKey.SystemValue].Trim().Length > 0) ||
							(this[eFieldValueKey.OriginalValue].Trim() != "0" && this[eFieldValueKey.OriginalValue].Trim().Length > 0))
						{
							return true;
						}
					}
					else
					{
						return true;
					}
				}

				return false;
			}
		}

		internal cFieldElement(ICoreControlDetail coreControlDetail, IFieldDetail fieldDetail, int occurrenceNumber, IFieldEvents fieldCallbackEvents)
		{
			this.CoreControlDetail = coreControlDetail;
			this.FieldDetail = fieldDetail;
			this.OccurrenceNumber = occurrenceNumber;

			// Each slot may be null or missing, and every call below uses ?. for that case. A
			// delegate of the wrong type makes the cast throw here.
			fieldElementCallbackUpdateValue = (FieldElementCallbackUpdateValue)fieldCallbackEvents[eFieldEventKey.UpdateValue];
			fieldElementCallbackUpdateInput = (FieldElementCallbackUpdateInput)fieldCallbackEvents[eFieldEventKey.UpdateInput];
			fieldElementCallbackUpdateInterface = (FieldElementCallbackUpdateInterface)fieldCallbackEvents[eFieldEventKey.UpdateInterface];
			fieldElementCallbackUpdateStatus = (FieldElementCallbackUpdateStatus)fieldCallbackEvents[eFieldEventKey.UpdateStatus];
			fieldElementCallbackUpdateEnabled = (FieldElementCallbackUpdateEnabled)fieldCallbackEvents[eFieldEventKey.UpdateEnabled];

			list = new Dictionary<eFieldValueKey, string>();
			InputProcessStatus = eInputProcessStatus.NotProcessed;

			fieldEnabled = fieldDetail.OriginalFieldEnabled;
			fieldStatus = fieldDetail.OriginalFieldStatus;

			fieldDataTypeValidator = cFieldDataTypeValidatorFactory.Create(this.CoreControlDetail, this.FieldDetail);
			fieldElementFill = cFieldElementFillFactory.Create(this.CoreControlDetail, this.FieldDetail);
		}

		public void Initialize(string originalSystemValue)
		{
			// Setting SystemValue runs the fill, which sets DisplayValue. OriginalDisplay is
			// copied only after that, so it picks up the filled display text.
			this[eFieldValueKey.OriginalValue] = originalSystemValue;
			this[eFieldValueKey.BufferValue] = originalSystemValue;
			this[eFieldValueKey.SystemValue] = originalSystemValue;
			this[eFieldValueKey.OriginalDisplay] = this[eFieldValueKey.DisplayValue];
		}

		public void ReInitialize()
		{
			// SystemValue is read before anything else, because the copies that follow go through
			// the indexer.
			string value = this[eFieldValueKey.SystemValue];
			this[eFieldValueKey.OriginalValue] = value;
			this[eFieldValueKey.OriginalDisplay] = this[eFieldValueKey.DisplayValue];
			this[eFieldValueKey.BufferValue] = value;
		}

		public void ResetValue()
		{
			// Writes the dictionary directly so the entry text comes back without being validated
			// again and without callbacks.
			list[eFieldValueKey.InputValue] = this[eFieldValueKey.EntryValue];
		}

		public void ClearValue()
		{
			this[eFieldValueKey.InputValue] = "";
		}

		public string BufferValue
		{
			get
			{
				return this[eFieldValueKey.BufferValue];
			}
		}

		public string OriginalValue
		{
			get
			{
				return this[eFieldValueKey.OriginalValue];
			}
		}

		public string OriginalDisplay
		{
			get
			{
				return this[eFieldValueKey.OriginalDisplay];
			}
		}

		public string SystemValue
		{
			get
			{
				return this[eFieldValueKey.SystemValue];
			}
		}

		public string NoRuleValue
		{
			get
			{
				return this[eFieldValueKey.NoRuleValue];
			}
		}

		public string InterfaceInValue
		{
			get
			{
				return this[eFieldValueKey.InterfaceInValue];
			}
		}

		public string InterfaceOutValue
		{
			get
			{
				return this[eFieldValueKey.InterfaceOutValue];
			}
		}

		public string InputValue
		{
			get
			{
				return this[eFieldValueKey.InputValue];
			}
		}

		public string InputSearchValue
		{
			get
			{
				return this[eFieldValueKey.InputSearchValue];
			}
		}

		public string InputSystemValue
		{
			get
			{
				return this[eFieldValueKey.InputSystemValue];
			}
		}

		public string EntryValue
		{
			get
			{
				return this[eFieldValueKey.EntryValue];
			}
		}

		public string DisplayValue
		{
			get
			{
				return this[eFieldValueKey.DisplayValue];
			}
		}

		public string DescriptionValue
		{
			get
			{
				return this[eFieldValueKey.DescriptionValue];
			}
		}

		public string ValidateValue
		{
			get
			{
				return this[eFieldValueKey.ValidateValue];
			}
		}

		public string ValidDescValue
		{
			get
			{
				return this[eFieldValueKey.ValidDescValue];
			}
		}

		public string ExtraValue
		{
			get
			{
				return this[eFieldValueKey.ExtraValue];
			}
		}

		public string DefaultValue
		{
			get
			{
				return this[eFieldValueKey.DefaultValue];
			}
		}

		public string FilterValue
		{
			get
			{
				return this[eFieldValueKey.FilterValue];
			}
		}

		public string ListValue
		{
			get
			{
				return this[eFieldValueKey.ListValue];
			}
		}

		public string TagValue
		{
			get
			{
				return this[eFieldValueKey.TagValue];
			}
		}

		/// <summary>
		/// Shared by SystemValue and NoRuleValue writes. Stores the value under both keys, clears
		/// the derived values and lets the fill rebuild them. Returns false, with no side effects,
		/// when the value is unchanged.
		/// </summary>
		private bool ProcessSystem(eFieldValueKey key, string value)
		{
			bool hasValueChanged = false;
			InputProcessStatus = eInputProcessStatus.NotProcessed;

			if (FieldDetail.FieldDataType == eFieldDataType.VacCode)
			{
				// A seven-character VacCode has its fourth character removed and is upper-cased,
				// so "abc-def" is stored as "ABCDEF".
				if (value.Length == 7)
				{
					value = value.Substring(0, 3) + value.Substring(4, 3);
				}
				value = value.ToUpper();
			}

			if (list[key] != value)
			{
				hasValueChanged = true;
				InputProcessStatus = eInputProcessStatus.Accepted;

				list[eFieldValueKey.SystemValue] = value;
				list[eFieldValueKey.NoRuleValue] = value;

				// The derived values must be cleared before the fill, or stale display and
				// description text from the previous value would survive.
				ClearValueContents();

				fieldElementFill.Fill(this);

				// Buffer and input are synchronised after the fill, because the fill may rewrite
				// SystemValue and EntryValue.
				list[eFieldValueKey.BufferValue] = list[eFieldValueKey.SystemValue];
				list[eFieldValueKey.InputValue] = list[eFieldValueKey.EntryValue];
			}
			return hasValueChanged;
		}

		private void ProcessSystemValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.SystemValue)
			{
				return;
			}

			bool hasValueChanged = ProcessSystem(key, value);
			// The last argument tells the listener whether rules apply; the NoRuleValue path
			// passes false.
			fieldElementCallbackUpdateValue?.Invoke(this, hasValueChanged, true);
		}

		private void ProcessNoRuleValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.NoRuleValue)
			{
				return;
			}

			bool hasValueChanged = ProcessSystem(key, value);
			fieldElementCallbackUpdateValue?.Invoke(this, hasValueChanged, false);
		}

		private void ProcessInputValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.InputValue)
			{
				return;
			}

			InputProcessStatus = eInputProcessStatus.NotProcessed;

			// Rejected input is not stored, but the input callback still fires so the screen can
			// react to the status.
			if (list[key] != value)
			{
				InputProcessStatus = fieldDataTypeValidator.Validate(this, value);
				switch (InputProcessStatus)
				{
					case eInputProcessStatus.Accepted:
						list[key] = value;

						this[eFieldValueKey.SystemValue] = fieldDataTypeValidator.Value;

						break;

					case eInputProcessStatus.Dependancy:
						// the value wasn't accepted instead planted into a buffer so it can be used as a starting
						// point for a search
						// search is considered more an input field - which it will be after we have made an 
						// a suitable selection from the selection panel.
						list[eFieldValueKey.InputSearchValue] = value;
						break;

					default:
						break;
				}
			}
			fieldElementCallbackUpdateInput?.Invoke(this);
		}

		private void ProcessInputSystemValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.InputSystemValue)
			{
				return;
			}

			// When the validator rejects the input, this stays empty and the system value is
			// cleared below.
			string convertedValue = "";

			switch (FieldDetail.MainDataType)
			{
				case eMainDataType.Input:
					return;

				case eMainDataType.LedooValue:
					// For look-up values, blank input maps to "0", meaning no selection. An
					// unknown code leaves null, which is then passed on as the new system value.
					if (value.Trim().Length == 0)
					{
						convertedValue = "0";
					}
					else
					{
						var query = new CachedQueryFactory().CreateQuery(this, value);
						convertedValue = CachedLookUps.GetInstance().FindByValidationCode(query)?.RecordId.ToString();
					}
					break;

				default:
					if (!list.ContainsKey(eFieldValueKey.InputValue))
					{
						list.Add(eFieldValueKey.InputValue, "");
					}
					else
					{
						// Input equal to the current input is ignored, with no validation and no
						// callback.
						if (list[eFieldValueKey.InputValue] == value)
						{
							return;
						}
					}

					InputProcessStatus = fieldDataTypeValidator.Validate(this, value);
					if (InputProcessStatus == eInputProcessStatus.Accepted)
					{
						list[eFieldValueKey.InputValue] = value;

						convertedValue = fieldDataTypeValidator.Value;
					}
					break;
			}

			ProcessSystemValue(eFieldValueKey.SystemValue, convertedValue);
		}

		private void ProcessInterchangeValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.InterfaceInValue)
			{
				return;
			}

			InputProcessStatus = eInputProcessStatus.NotProcessed;

			if (list[key] != value)
			{
				InputProcessStatus = fieldDataTypeValidator.Interchange(this, value);
				switch (InputProcessStatus)
				{
					case eInputProcessStatus.Accepted:
						list[key] = value;

						bool ok = true;
						// An interface value that resolves to no look-up ("0") must not wipe out
						// an existing selection; the status reports DontChange instead.
						if (FieldDetail.LookUpLayout > 0 && this[eFieldValueKey.SystemValue].Length > 0 && this[eFieldValueKey.SystemValue] != "0" && fieldDataTypeValidator.Value == "0")
						{
							ok = false;
							InputProcessStatus = eInputProcessStatus.DontChange;
						}

						if (ok)
						{
							this[eFieldValueKey.SystemValue] = fieldDataTypeValidator.Value;
						}

						break;

					case eInputProcessStatus.Dependancy:
						/* the value wasn't accepted instead planted into a buffer so it can be used as a starting
						 * point for a search
						 * search is considered more an input field - which it will be after we have made an 
						 * a suitable selection from the selection panel. */

						list[key] = value;
						break;

					default:
						break;
				}
			}
			fieldElementCallbackUpdateInterface?.Invoke(this);
		}

		private void ProcessValue(eFieldValueKey key, string value)
		{
			bool fieldValueUpdated = false;

			// For IUF_Maintenance fields, replacing one non-blank description with another is
			// reported as a value update without a system change.
			if (key == eFieldValueKey.DescriptionValue && FieldDetail.FieldDataType == eFieldDataType.IUF_Maintenance && value.Trim().Length > 0 && list[key].Trim().Length > 0 && value != list[key])
			{
				fieldValueUpdated = true;
			}

			if (key != eFieldValueKey.SystemValue && key != eFieldValueKey.NoRuleValue && key != eFieldValueKey.InputValue && key != eFieldValueKey.InterfaceInValue && list[key] != value)
			{
				list[key] = value;
			}

			if (fieldValueUpdated)
			{
				fieldElementCallbackUpdateValue?.Invoke(this, false, false);
			}
		}

		private void ProcessFieldStatus(eFieldStatus value)
		{
			// Status is clamped to what the field's original status allows only while the field is
			// editable. Locked fields take any value as given.
			if(fieldEnabled == eFieldEnabled.CanChange)
			{
				switch(FieldDetail.OriginalFieldStatus)
				{
					case eFieldStatus.WillAlwaysHave:
						// A WillAlwaysHave field can only become WillAlwaysHaveBecause; anything
						// else reverts.
						if(value != eFieldStatus.WillAlwaysHaveBecause)
						{
							value = eFieldStatus.WillAlwaysHave;
						}
						break;

					case eFieldStatus.MayOrMayNotHave:
						if(value == eFieldStatus.WillAlwaysHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.WillAlwaysHave)
						{
							break;
						}
						if(value == eFieldStatus.WillHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.WillNotHaveBecause)
						{
							break;
						}
						value = eFieldStatus.MayOrMayNotHave;
						break;

					case eFieldStatus.Inherited:
						if(value == eFieldStatus.WillAlwaysHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.WillHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.WillNotHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.MayOrMayNotHaveBecause)
						{
							break;
						}
						if(value == eFieldStatus.NotApplicableBecause)
						{
							break;
						}
						if(value == eFieldStatus.WillAlwaysHave)
						{
							break;
						}
						value = eFieldStatus.Inherited;
						break;
				}
			}

			if(fieldStatus != value)
			{
				fieldStatus = value;
				fieldElementCallbackUpdateStatus?.Invoke(this);
			}
		}

		/// <summary>
		/// InterfaceIn and Input are cleared directly so that clearing does not trigger validation
		/// again. The rest go through the indexer, which just stores them.
		/// </summary>
		private void ClearValueContents()
		{
			list[eFieldValueKey.InterfaceInValue] = "";
			list[eFieldValueKey.InputValue] = "";

			this[eFieldValueKey.InterfaceOutValue] = "";
			this[eFieldValueKey.EntryValue] = "";
			this[eFieldValueKey.DisplayValue] = "";
			this[eFieldValueKey.ValidateValue] = "";
			this[eFieldValueKey.DescriptionValue] = "";
			this[eFieldValueKey.ValidDescValue] = "";
		}
	}
}
