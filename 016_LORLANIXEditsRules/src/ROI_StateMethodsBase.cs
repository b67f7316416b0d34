/*
 * Declares one abstract state method per ROI field, grouped in regions, for fiscal-year subclasses
 * such as ROI_StateMethods2014 to fill in. It also holds Chargeable, the shared test those
 * subclasses use for invoice, payment and item fields. Methods for single fields return one
 * IStateResult. Methods for repeating payment and item fields take the results collection, an
 * occurrence number and the occurrence list, and add their own results.
 */
namespace LORLANIX.EditsRules {
	using LORLANIX.ClassInterfaces;

	public abstract class ROI_StateMethodsBase {
		/// <summary>
		/// Internal, so subclasses and instances can come only from within this assembly.
		/// </summary>
		internal ROI_StateMethodsBase()
		{}

		#region ROI object

		#region Request Information

		public abstract IStateResult ROI_ChartNumber();

		public abstract IStateResult ROI_RequesterID();

		public abstract IStateResult ROI_RequestReceiveDate();

		#endregion Request Information

		#region Patient Information

		/// <summary>
		/// patientID is the controlling field whose parsed value decides the state of each
		/// patient-detail field.
		/// </summary>
		public abstract IStateResult ROI_FirstName(IFieldEdit patientID);

		public abstract IStateResult ROI_LastName(IFieldEdit patientID);

		public abstract IStateResult ROI_BirthDate(IFieldEdit patientID);

		public abstract IStateResult ROI_AgeCode();

		public abstract IStateResult ROI_AgeNumber();

		#endregion Patient Information

		#region ROI Authorization

		public abstract IStateResult ROI_AuthorizationType(IFieldEdit authRequired);

		public abstract IStateResult ROI_AuthorizationReceived(IFieldEdit authRequired);

		public abstract IStateResult ROI_AuthorizationSignedID(IFieldEdit authReceived);

		#endregion ROI Authorization

		#region ROI Reconciliation

		public abstract IStateResult ROI_CostLevel(IFieldEdit requestChargeable);

		#endregion ROI Reconciliation

		#region Invoice Details

		public abstract IStateResult ROI_InvoiceNumber(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_InvoiceDate(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_InvoiceTime(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_InvoiceTotal(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_AccountNumber(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_GSTNumber(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_AmountPaid(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_AmountOwed(IFieldEdit requestChargeable);

		public abstract IStateResult ROI_DueDate(IFieldEdit requestChargeable);

		#endregion Invoice Details

		#region Payment Details

		/// <summary>
		/// Returns void because it may add several results, one per occurrence, into stateResults
		/// rather than returning one.
		/// </summary>
		public abstract void ROI_PaymentDate(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_PaymentTime(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_PaymentMethod(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_PaymentAmount(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_PaymentCheque(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_PaymentComments(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		#endregion Payment Details

		#region Item Details

		public abstract void ROI_ItemPrice(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		public abstract void ROI_ItemTax(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> roiOccurrence, IFieldEdit requestChargeable);

		#endregion Item Details

		#region Extension Information

		public abstract IStateResult ROI_ExtensionDays(IFieldEdit extensionNotice);

		#endregion Extension Information

		#endregion ROI object

		#region Processing

		/// <summary>
		/// ValidateValue is upper-cased and compared to Y and to 1, so y, Y and 1 pass while N,
		/// blank or YES do not. A pass gives the plain result at the given occurrenceNumber. Any
		/// other value gives Disable, status None and the trailing true flag. A subclass may
		/// override this test, and every invoice, payment and item method of ROI_StateMethods2014
		/// goes through it.
		/// </summary>
		protected virtual IStateResult Chargeable(string fieldKey, int occurrenceNumber, IFieldEdit requestChargeable) {
			if (requestChargeable.ValidateValue.ToUpper() == "Y" || requestChargeable.ValidateValue.ToUpper() == "1") {
				return new cStateResult(fieldKey, occurrenceNumber);
			} else {
				return new cStateResult(fieldKey, occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
			}
		} // Chargeable

		#endregion Processing

	} // ROI_StateMethodsBase

} // LORLANIX.EditsRules
