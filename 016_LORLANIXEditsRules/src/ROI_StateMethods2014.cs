/*
 * Builds, for each ROI field key, the state result that the per-field cState classes hand to
 * Include. Each result turns on one controlling input. Patient name and birth date fields depend
 * on the parsed patient ID, and authorization and extension fields on a Y answer. Invoice, payment
 * and item fields depend on the shared Chargeable test in the base class. Single fields return one
 * result. Repeating payment and item fields add their results straight into the given
 * IStateResults, either for one occurrence or for every entry of the occurrence list.
 */
using cs = LORLANIX.Common.cCommonMethods;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules {

	public class ROI_StateMethods2014 : ROI_StateMethodsBase {
		/// <summary>
		/// Internal, so it can be constructed only from within this assembly.
		/// </summary>
		internal ROI_StateMethods2014()
		{}

		/// <summary>
		/// Chart number gets the plain key-and-occurrence result, with no enabled or status
		/// argument.
		/// </summary>
		public override IStateResult ROI_ChartNumber() {
			return new cStateResult(ROI_Field.FK2080202, cState.FIRST_OCCURRENCE);
		} // ROI_ChartNumber

		/// <summary>
		/// Requester ID is always Enable and SystemRequire, whatever the record holds.
		/// </summary>
		public override IStateResult ROI_RequesterID() {
			return new cStateResult(ROI_Field.FK2080302, cState.FIRST_OCCURRENCE, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
		} // ROI_RequesterID

		/// <summary>
		/// The receive date gets the same fixed Enable plus SystemRequire state as ROI_RequesterID.
		/// </summary>
		public override IStateResult ROI_RequestReceiveDate() {
			return new cStateResult(ROI_Field.FK2080404, cState.FIRST_OCCURRENCE, eFieldEnabled.Enable, eFieldStatus.SystemRequire);
		} // ROI_RequestReceiveDate

		/// <summary>
		/// ParseLong of the patient ID's SystemValue decides the state. A value above 0, for
		/// example 1234, disables the first name. A parsed value of 0 or below gives the plain
		/// result.
		/// </summary>
		public override IStateResult ROI_FirstName(IFieldEdit PatientID) {
			if (cs.ParseLong(PatientID.SystemValue) > 0) {
				return new cStateResult(ROI_Field.FK2080204, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable);
			} else {
				return new cStateResult(ROI_Field.FK2080204, cState.FIRST_OCCURRENCE);
			}
		} // ROI_FirstName

		/// <summary>
		/// Applies the same patient-ID test as ROI_FirstName to the last-name key.
		/// </summary>
		public override IStateResult ROI_LastName(IFieldEdit PatientID) {
			if (cs.ParseLong(PatientID.SystemValue) > 0) {
				return new cStateResult(ROI_Field.FK2080203, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable);
			} else {
				return new cStateResult(ROI_Field.FK2080203, cState.FIRST_OCCURRENCE);
			}
		} // ROI_LastName

		/// <summary>
		/// Applies the same patient-ID test again, this time for the birth-date key.
		/// </summary>
		public override IStateResult ROI_BirthDate(IFieldEdit PatientID) {
			if (cs.ParseLong(PatientID.SystemValue) > 0) {
				return new cStateResult(ROI_Field.FK2080205, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable);
			} else {
				return new cStateResult(ROI_Field.FK2080205, cState.FIRST_OCCURRENCE);
			}
		} // ROI_BirthDate

		/// <summary>
		/// Age code is disabled unconditionally, and no input is consulted.
		/// </summary>
		public override IStateResult ROI_AgeCode() {
			return new cStateResult(ROI_Field.FK2080206, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable);
		} // ROI_AgeCode

		/// <summary>
		/// Age number, like age code, is always disabled.
		/// </summary>
		public override IStateResult ROI_AgeNumber() {
			return new cStateResult(ROI_Field.FK2080207, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable);
		} // ROI_AgeNumber

		/// <summary>
		/// ValidateValue is upper-cased before the compare, so both y and Y keep the plain result.
		/// Unlike Chargeable, 1 does not count here. Any other answer gives Disable, status None
		/// and the trailing true flag.
		/// </summary>
		public override IStateResult ROI_AuthorizationType(IFieldEdit authRequired) {
			if (authRequired.ValidateValue.ToUpper() == "Y") {
				return new cStateResult(ROI_Field.FK2080510, cState.FIRST_OCCURRENCE);
			} else {
				return new cStateResult(ROI_Field.FK2080510, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable, eFieldStatus.None, true);
			}
		} // ROI_AuthorizationType

		/// <summary>
		/// Applies the same Y test as ROI_AuthorizationType, on the same authRequired input, to the
		/// received field.
		/// </summary>
		public override IStateResult ROI_AuthorizationReceived(IFieldEdit authRequired) {
			if (authRequired.ValidateValue.ToUpper() == "Y") {
				return new cStateResult(ROI_Field.FK2080509, cState.FIRST_OCCURRENCE);
			} else {
				return new cStateResult(ROI_Field.FK2080509, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable, eFieldStatus.None, true);
			}
		} // ROI_AuthorizationReceived

		/// <summary>
		/// Driven by authReceived instead: a Y there opens the signed-ID field, and any other value
		/// disables it the same way.
		/// </summary>
		public override IStateResult ROI_AuthorizationSignedID(IFieldEdit authReceived) {
			if (authReceived.ValidateValue.ToUpper() == "Y") {
				return new cStateResult(ROI_Field.FK2080511, cState.FIRST_OCCURRENCE);
			} else {
				return new cStateResult(ROI_Field.FK2080511, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable, eFieldStatus.None, true);
			}
		} // ROI_AuthorizationSignedID

		/// <summary>
		/// Cost level and each invoice method below delegate to Chargeable at the first occurrence,
		/// differing only in field key.
		/// </summary>
		public override IStateResult ROI_CostLevel(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2080412, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_CostLevel

		public override IStateResult ROI_InvoiceNumber(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081002, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_InvoiceNumber

		public override IStateResult ROI_InvoiceDate(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081003, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_InvoiceDate

		public override IStateResult ROI_InvoiceTime(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081004, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_InvoiceTime

		public override IStateResult ROI_InvoiceTotal(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081005, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_InvoiceTotal

		public override IStateResult ROI_AccountNumber(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081006, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_AccountNumber

		public override IStateResult ROI_GSTNumber(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081007, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_GSTNumber

		public override IStateResult ROI_AmountPaid(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081008, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_AmountPaid

		public override IStateResult ROI_AmountOwed(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081009, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_AmountOwed

		public override IStateResult ROI_DueDate(IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081010, cState.FIRST_OCCURRENCE, requestChargeable);
		} // ROI_DueDate

		/// <summary>
		/// A positive occurrenceNumber targets that one row. A value of 0 adds one result per
		/// roiOccurrence entry, each at that entry's own OccurrenceNumber. A negative value adds
		/// nothing, and roiOccurrence is touched only in the 0 case. Example: 0 with entries at
		/// occurrences 1, 2 and 3 adds three FK2081104 results, while 2 adds a single one for
		/// occurrence 2.
		/// </summary>
		public override void ROI_PaymentDate(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentDate(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentDate(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentDate

		/// <summary>
		/// Per-occurrence worker that calls Chargeable with the given occurrence instead of the
		/// first.
		/// </summary>
		private IStateResult CheckROI_PaymentDate(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081104, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentDate

		/// <summary>
		/// Uses the same single-row or all-rows dispatch as ROI_PaymentDate, for key FK2081105.
		/// </summary>
		public override void ROI_PaymentTime(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentTime(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentTime(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentTime

		private IStateResult CheckROI_PaymentTime(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081105, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentTime

		/// <summary>
		/// Uses the same dispatch as ROI_PaymentDate, for key FK2081106.
		/// </summary>
		public override void ROI_PaymentMethod(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentMethod(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentMethod(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentMethod

		private IStateResult CheckROI_PaymentMethod(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081106, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentMethod

		/// <summary>
		/// Uses the same dispatch as ROI_PaymentDate, for key FK2081108.
		/// </summary>
		public override void ROI_PaymentAmount(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentAmount(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentAmount(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentAmount

		private IStateResult CheckROI_PaymentAmount(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081108, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentAmount

		/// <summary>
		/// Uses the same dispatch as ROI_PaymentDate, for key FK2081109.
		/// </summary>
		public override void ROI_PaymentCheque(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentCheque(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentCheque(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentCheque

		private IStateResult CheckROI_PaymentCheque(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081109, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentCheque

		/// <summary>
		/// Uses the same dispatch as ROI_PaymentDate, for key FK2081110.
		/// </summary>
		public override void ROI_PaymentComments(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_PaymentComments(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_PaymentComments(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_PaymentComments

		private IStateResult CheckROI_PaymentComments(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2081110, occurrenceNumber, requestChargeable);
		} // CheckROI_PaymentComments

		/// <summary>
		/// Item price uses the same one-row or all-rows dispatch, with key FK2080908.
		/// </summary>
		public override void ROI_ItemPrice(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_ItemPrice(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_ItemPrice(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_ItemPrice

		private IStateResult CheckROI_ItemPrice(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2080908, occurrenceNumber, requestChargeable);
		} // CheckROI_ItemPrice

		/// <summary>
		/// Uses the same dispatch again, for key FK2080909.
		/// </summary>
		public override void ROI_ItemTax(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable) {
			if (occurrenceNumber > 0) {
				stateResults.Include(CheckROI_ItemTax(occurrenceNumber, requestChargeable));
			} else if (occurrenceNumber == 0) {
				roiOccurrence.ForEach(f => { stateResults.Include(CheckROI_ItemTax(f.OccurrenceNumber, requestChargeable)); });
			}
		} // ROI_ItemTax

		private IStateResult CheckROI_ItemTax(int occurrenceNumber, IFieldEdit requestChargeable) {
			return Chargeable(ROI_Field.FK2080909, occurrenceNumber, requestChargeable);
		} // CheckROI_ItemTax

		/// <summary>
		/// Extension days opens on a Y or y extension notice, with an explicit Enable and status
		/// None. Any other value, including 1, disables it with the trailing true flag.
		/// </summary>
		public override IStateResult ROI_ExtensionDays(IFieldEdit extensionNotice) {
			if (extensionNotice.ValidateValue.ToUpper() == "Y") {
				return new cStateResult(ROI_Field.FK2080810, cState.FIRST_OCCURRENCE, eFieldEnabled.Enable, eFieldStatus.None);
			} else {
				return new cStateResult(ROI_Field.FK2080810, cState.FIRST_OCCURRENCE, eFieldEnabled.Disable, eFieldStatus.None, true);
			}
		} // ROI_ExtensionDays

	} // ROI_StateMethods2014

} // LORLANIX.EditsRules
