/*
 * Holds every named value of one occurrence of a field, keyed by eFieldValueKey, and keeps them
 * consistent when one is set. All writes go through the string indexer, which sends the value
 * through key-specific handlers. Input and interface values are validated and converted into the
 * system value. A new system value clears the derived values and has the fill object rebuild them.
 * Each stage reports back through optional callbacks taken from the field events at construction.
 * Initialize should run first so Original, Buffer and System start equal, because IsChanged and
 * IsUpdated compare System against Original.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    public class cFieldElement : IFieldElement
	{
		/// <summary>
		/// Backing store for every value; a key absent from it reads as empty through the indexer,
		/// and the setter adds a key before any handler reads it.
		/// </summary>
		private Dictionary<eFieldValueKey, string> list;

		/// <summary>
		/// Validates raw input or interface text; after Validate or Interchange returns, its Value
		/// property holds the converted system value that gets copied into System.
		/// </summary>
		private IFieldDataTypeValidator fieldDataTypeValidator;

		/// <summary>
		/// Rebuilds the values that depend on the system value after ClearValueContents has emptied
		/// them.
		/// </summary>
		private IFieldElementFill fieldElementFill;

		/// <summary>
		/// Each callback below comes from the field events and may be null, so every call uses
		/// ?.Invoke.
		/// </summary>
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

		public string this[eFieldValueKey key]
		{
			get
			{
				// A key that was never set, or that holds null, reads as an empty string, so
				// callers never see null.
				if (list.ContainsKey(key) && list[key] != null)
				{
					return list[key].ToString();
				}
				return "";
			}
			set
			{
				// The key is created before the handlers run because they compare against
				// list[key] and would throw on a missing key.
				if (!list.ContainsKey(key))
				{
					list.Add(key, "");
				}

				// Each of the first five handlers returns at once unless the key is its own
				// (InterfaceIn, Input, InputSystem, System, NoRule); ProcessValue runs for every
				// key and stores the value for all keys except System, NoRule, Input and
				// InterfaceIn, which their handlers store themselves.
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
				// For the read-only access levels (Visible, AltVisible), or when the field started
				// disabled, any requested value is forced to Disable.
				if (FieldDetail.AccessLevel == eAccessLevel.Visible || FieldDetail.AccessLevel == eAccessLevel.AltVisible || FieldDetail.OriginalFieldEnabled == eFieldEnabled.Disable)
				{
					value = eFieldEnabled.Disable;
				}

				// The callback fires only on an actual change, including when a request was forced
				// to Disable.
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
				// Only fields bound to a table count, and values are compared trimmed. For lookup
				// fields "0" and blank both mean no selection, so Original "0" with System ""
				// gives false while Original "0" with System "15" gives true.
				if (FieldDetail.TableName.Length > 0 && (this[eFieldValueKey.System].Trim() != this[eFieldValueKey.Original].Trim()))
				{
					if (FieldDetail.LookUpLayout > 0)
					{
						if ((this[eFieldValueKey.System].Trim() != "0" && this[eFieldValueKey.System].Trim().Length > 0) ||
							(this[eFieldValueKey.Original].Trim() != "0" && this[eFieldValueKey.Original].Trim().Length > 0))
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
				// Same test as IsUpdated, without the table-name condition.
				if ((this[eFieldValueKey.System].Trim() != this[eFieldValueKey.Original].Trim()))
				{
					if (FieldDetail.LookUpLayout > 0)
					{
						if ((this[eFieldValueKey.System].Trim() != "0" && this[eFieldValueKey.System].Trim().Length > 0) ||
							(this[eFieldValueKey.Original].Trim() != "0" && this[eFieldValueKey.Original].Trim().Length > 0))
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

			// A key with no registered delegate gives null; a delegate of another type under the
			// key makes the cast throw here.
			fieldElementCallbackUpdateValue = (FieldElementCallbackUpdateValue)fieldCallbackEvents[eFieldEventKey.UpdateValue];
			fieldElementCallbackUpdateInput = (FieldElementCallbackUpdateInput)fieldCallbackEvents[eFieldEventKey.UpdateInput];
			fieldElementCallbackUpdateInterface = (FieldElementCallbackUpdateInterface)fieldCallbackEvents[eFieldEventKey.UpdateInterface];
			fieldElementCallbackUpdateStatus = (FieldElementCallbackUpdateStatus)fieldCallbackEvents[eFieldEventKey.UpdateStatus];
			fieldElementCallbackUpdateEnabled = (FieldElementCallbackUpdateEnabled)fieldCallbackEvents[eFieldEventKey.UpdateEnabled];

			list = new Dictionary<eFieldValueKey, string>();
			// Starts as Skip until an input or system value is processed.
			InputProcessStatus = eInputProcessStatus.Skip;

			fieldEnabled = fieldDetail.OriginalFieldEnabled;
			fieldStatus = fieldDetail.OriginalFieldStatus;

			// Validator and filler are created once per element from the core control detail and
			// field detail.
			fieldDataTypeValidator = cFieldDataTypeValidatorFactory.Create(this.CoreControlDetail, this.FieldDetail);
			fieldElementFill = cFieldElementFillFactory.Create(this.CoreControlDetail, this.FieldDetail);
		}

		public void Initialize(string originalSystemValue)
		{
			// Original and Buffer are only stored; setting System runs ProcessSystem, which clears
			// and refills the derived values and raises the value callback. An empty value matches
			// the freshly added empty System entry, so no fill happens then.
			this[eFieldValueKey.Original] = originalSystemValue;
			this[eFieldValueKey.Buffer] = originalSystemValue;
			this[eFieldValueKey.System] = originalSystemValue;
			// Must follow the System assignment so it captures the Display produced by the fill.
			this[eFieldValueKey.OriginalDisplay] = this[eFieldValueKey.Display];
		}

		public void ReInitialize()
		{
			// Makes the current system value the new baseline: afterwards Original equals System,
			// so IsChanged and IsUpdated return false until System changes again.
			string value = this[eFieldValueKey.System];
			this[eFieldValueKey.Original] = value;
			this[eFieldValueKey.OriginalDisplay] = this[eFieldValueKey.Display];
			this[eFieldValueKey.Buffer] = value;
		}

		public void ResetValue()
		{
			// Writes the store directly, so the entry text comes back as input without validation,
			// a system update or the input callback.
			list[eFieldValueKey.Input] = this[eFieldValueKey.Entry];
		}

		public void ClearValue()
		{
			// Goes through the indexer, so clearing is validated like any other input and may
			// change System.
			this[eFieldValueKey.Input] = "";
		}

		/// <summary>
		/// These read-only accessors all read through the indexer, so unset keys return an empty
		/// string.
		/// </summary>
		public string BufferValue
		{
			get
			{
				return this[eFieldValueKey.Buffer];
			}
		}

		public string OriginalValue
		{
			get
			{
				return this[eFieldValueKey.Original];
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
				return this[eFieldValueKey.System];
			}
		}

		public string NoRuleValue
		{
			get
			{
				return this[eFieldValueKey.NoRule];
			}
		}

		public string InterfaceInValue
		{
			get
			{
				return this[eFieldValueKey.InterfaceIn];
			}
		}

		public string InterfaceOutValue
		{
			get
			{
				return this[eFieldValueKey.InterfaceOut];
			}
		}

		public string InputValue
		{
			get
			{
				return this[eFieldValueKey.Input];
			}
		}

		public string InputSearchValue
		{
			get
			{
				return this[eFieldValueKey.InputSearch];
			}
		}

		public string InputSystemValue
		{
			get
			{
				return this[eFieldValueKey.InputSystem];
			}
		}

		public string EntryValue
		{
			get
			{
				return this[eFieldValueKey.Entry];
			}
		}

		public string DisplayValue
		{
			get
			{
				return this[eFieldValueKey.Display];
			}
		}

		public string DescriptionValue
		{
			get
			{
				return this[eFieldValueKey.Description];
			}
		}

		public string ValidateValue
		{
			get
			{
				return this[eFieldValueKey.Validate];
			}
		}

		public string ValidDescValue
		{
			get
			{
				return this[eFieldValueKey.ValidDesc];
			}
		}

		public string ExtraValue
		{
			get
			{
				return this[eFieldValueKey.Extra];
			}
		}

		public string DefaultValue
		{
			get
			{
				return this[eFieldValueKey.Default];
			}
		}

		public string FilterValue
		{
			get
			{
				return this[eFieldValueKey.Filter];
			}
		}

		public string ListValue
		{
			get
			{
				return this[eFieldValueKey.List];
			}
		}

		public string TagValue
		{
			get
			{
				return this[eFieldValueKey.Tag];
			}
		}

		/// <summary>
		/// Shared by the System and NoRule paths; the change test compares against the key being
		/// set, yet both System and NoRule receive the new value.
		/// </summary>
		private bool ProcessSystem(eFieldValueKey key, string value)
		{
			bool hasValueChanged = false;
			InputProcessStatus = eInputProcessStatus.Skip;

			if (FieldDetail.FieldDataType == eFieldDataType.PostalCode)
			{
				// A seven-character postal code has its fourth character dropped and is
				// upper-cased, so "k1a 0b1" becomes "K1A0B1" before the comparison.
				if (value.Length == 7)
				{
					value = value.Substring(0, 3) + value.Substring(4, 3);
				}
				value = value.ToUpper();
			}

			if (list[key] != value)
			{
				hasValueChanged = true;
				InputProcessStatus = eInputProcessStatus.Pass;

				list[eFieldValueKey.System] = value;
				list[eFieldValueKey.NoRule] = value;

				// Derived values are emptied before Fill so nothing from the previous system value
				// survives.
				ClearValueContents();

				fieldElementFill.Fill(this);

				// Copied after Fill so Buffer and Input hold what System and Entry contain once
				// the fill has run.
				list[eFieldValueKey.Buffer] = list[eFieldValueKey.System];
				list[eFieldValueKey.Input] = list[eFieldValueKey.Entry];
			}
			return hasValueChanged;
		}

		private void ProcessSystemValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.System)
			{
				return;
			}

			bool hasValueChanged = ProcessSystem(key, value);
			// The last argument is true for the System path and false for the NoRule path, letting
			// the handler tell them apart.
			fieldElementCallbackUpdateValue?.Invoke(this, hasValueChanged, true);
		}

		private void ProcessNoRuleValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.NoRule)
			{
				return;
			}

			bool hasValueChanged = ProcessSystem(key, value);
			fieldElementCallbackUpdateValue?.Invoke(this, hasValueChanged, false);
		}

		private void ProcessInputValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.Input)
			{
				return;
			}

			InputProcessStatus = eInputProcessStatus.Skip;

			// An unchanged input skips validation but still raises the input callback below.
			if (list[key] != value)
			{
				InputProcessStatus = fieldDataTypeValidator.Validate(this, value);
				switch (InputProcessStatus)
				{
					case eInputProcessStatus.Pass:
						list[key] = value;

						// Runs the full System path through the indexer; because ProcessSystem
						// resets InputProcessStatus, an accepted input whose converted value
						// equals the current system value ends with Skip.
						this[eFieldValueKey.System] = fieldDataTypeValidator.Value;

						break;

					case eInputProcessStatus.Skip:
						// the value wasn't accepted instead planted into a buffer so it can be used as a starting
						// point for a search
						// search is considered more an input field - which it will be after we have made an 
						// a suitable selection from the selection panel.
						list[eFieldValueKey.InputSearch] = value;
						break;

					// Any other status leaves both Input and InputSearch unchanged.
					default:
						break;
				}
			}
			fieldElementCallbackUpdateInput?.Invoke(this);
		}

		private void ProcessInputSystemValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.InputSystem)
			{
				return;
			}

			string convertedValue = "";

			// String fields return without conversion; the raw text is then stored under
			// InputSystem by ProcessValue.
			switch (FieldDetail.MainDataType)
			{
				case eMainDataType.String:
					return;

				case eMainDataType.None:
					// For the None main type, blank becomes "0"; otherwise the text is looked up
					// as a validation code in the cached lookups and the matching record id
					// becomes the system value, or null when nothing matches.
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
					if (!list.ContainsKey(eFieldValueKey.Input))
					{
						list.Add(eFieldValueKey.Input, "");
					}
					else
					{
						// Repeating the current input returns before validation and leaves System
						// untouched.
						if (list[eFieldValueKey.Input] == value)
						{
							return;
						}
					}

					InputProcessStatus = fieldDataTypeValidator.Validate(this, value);
					// On any status other than Pass convertedValue stays empty, so the call below
					// sets System to an empty string.
					if (InputProcessStatus == eInputProcessStatus.Pass)
					{
						list[eFieldValueKey.Input] = value;

						convertedValue = fieldDataTypeValidator.Value;
					}
					break;
			}

			// Calls the System handler directly rather than the indexer, whose other handlers
			// would do nothing for the System key.
			ProcessSystemValue(eFieldValueKey.System, convertedValue);
		}

		private void ProcessInterchangeValue(eFieldValueKey key, string value)
		{
			if (key != eFieldValueKey.InterfaceIn)
			{
				return;
			}

			InputProcessStatus = eInputProcessStatus.Skip;

			if (list[key] != value)
			{
				InputProcessStatus = fieldDataTypeValidator.Interchange(this, value);
				switch (InputProcessStatus)
				{
					case eInputProcessStatus.Pass:
						list[key] = value;

						bool ok = true;
						// A lookup field that already holds a real selection is not cleared by an
						// interface value that converts to "0": with System "42" and a converted
						// "0", System stays "42" and the status becomes Skip.
						if (FieldDetail.LookUpLayout > 0 && this[eFieldValueKey.System].Length > 0 && this[eFieldValueKey.System] != "0" && fieldDataTypeValidator.Value == "0")
						{
							ok = false;
							InputProcessStatus = eInputProcessStatus.Skip;
						}

						if (ok)
						{
							this[eFieldValueKey.System] = fieldDataTypeValidator.Value;
						}

						break;

					// Unlike the input path, a rejected interface value is stored under
					// InterfaceIn itself, not InputSearch.
					case eInputProcessStatus.Skip:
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
			// Raised whether or not the value changed or was accepted.
			fieldElementCallbackUpdateInterface?.Invoke(this);
		}

		private void ProcessValue(eFieldValueKey key, string value)
		{
			bool fieldValueUpdated = false;

			// Only replacing one non-blank description with a different non-blank one on a VarChar
			// field raises the value callback; filling an empty description or blanking it raises
			// nothing. The old value is read here before it is overwritten below.
			if (key == eFieldValueKey.Description && FieldDetail.FieldDataType == eFieldDataType.VarChar && value.Trim().Length > 0 && list[key].Trim().Length > 0 && value != list[key])
			{
				fieldValueUpdated = true;
			}

			if (key != eFieldValueKey.System && key != eFieldValueKey.NoRule && key != eFieldValueKey.Input && key != eFieldValueKey.InterfaceIn && list[key] != value)
			{
				list[key] = value;
			}

			if (fieldValueUpdated)
			{
				// Both flags are false because this is neither a system nor a no-rule change.
				fieldElementCallbackUpdateValue?.Invoke(this, false, false);
			}
		}

		private void ProcessFieldStatus(eFieldStatus value)
		{
			// Only an enabled field has the requested status adjusted according to the status it
			// started with; a disabled field takes the requested status as given.
			if(fieldEnabled == eFieldEnabled.Enable)
			{
				switch(FieldDetail.OriginalFieldStatus)
				{
					case eFieldStatus.None:
						if(value != eFieldStatus.None)
						{
							value = eFieldStatus.None;
						}
						break;

					case eFieldStatus.SystemRequire:
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						value = eFieldStatus.None;
						break;

					case eFieldStatus.HospitalRequire:
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						if(value == eFieldStatus.None)
						{
							break;
						}
						value = eFieldStatus.None;
						break;
				}
			}

			// The stored status and the callback change only when the resulting value differs.
			if(fieldStatus != value)
			{
				fieldStatus = value;
				fieldElementCallbackUpdateStatus?.Invoke(this);
			}
		}

		private void ClearValueContents()
		{
			// InterfaceIn and Input are written to the store directly; through the indexer they
			// would be validated and could set System again while a system change is in progress.
			list[eFieldValueKey.InterfaceIn] = "";
			list[eFieldValueKey.Input] = "";

			// The remaining keys go through the indexer, which only stores them; Buffer, Original,
			// OriginalDisplay and the other keys keep their values.
			this[eFieldValueKey.InterfaceOut] = "";
			this[eFieldValueKey.Entry] = "";
			this[eFieldValueKey.Display] = "";
			this[eFieldValueKey.Validate] = "";
			this[eFieldValueKey.Description] = "";
			this[eFieldValueKey.ValidDesc] = "";
		}
	}
}
