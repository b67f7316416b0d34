/*
 * Defines the states tied to the fields FK2080409 and FK2080809, each a cState registered with the
 * base class under its own key string. Every Validate gets the ROI_StateMethodsBase for the
 * record's fiscal year from ROI_StateMethodFactory, which caches one object per year, and hands
 * the work to it. There are two calling shapes. Single-value states pass occurrence 1 of a field
 * and add the returned result to stateResults. Payment and item states pass stateResults, the
 * occurrence number and every occurrence of a repeating field, so the method records results
 * itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_GSTNumber : cState
    {
        public ROI_GSTNumber(IModule module, bool externalOccurrence) :
            base(module, "FK2081007", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The fiscal year selects the cached methods object, so all records of the same year
            // share one instance.
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The outcome rests on occurrence 1 of FK2080409. That is the same field whose key
            // makes ROI_StatesFactory build ROI_RequestChargeable_States, the set this state
            // belongs to. Whatever the method returns goes straight to stateResults.Include.
            stateResults.Include(stateMethods?.ROI_GSTNumber(Module.Fields[ROI_Field.FK2080409].FieldEdit(1)));
        }
        #endregion
    }

    public class ROI_AmountPaid : cState
    {
        public ROI_AmountPaid(IModule module, bool externalOccurrence) :
            base(module, "FK2081008", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same shape as ROI_GSTNumber, under the key FK2081008: one value from FK2080409 in,
            // one result out to stateResults.
            stateResults.Include(stateMethods?.ROI_AmountPaid(Module.Fields[ROI_Field.FK2080409].FieldEdit(1)));
        }
        #endregion
    }

    public class ROI_AmountOwed : cState
    {
        public ROI_AmountOwed(IModule module, bool externalOccurrence) :
            base(module, "FK2081009", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads the same single FK2080409 value; only the called method and the key FK2081009
            // differ.
            stateResults.Include(stateMethods?.ROI_AmountOwed(Module.Fields[ROI_Field.FK2080409].FieldEdit(1)));
        }
        #endregion
    }

    public class ROI_DueDate : cState
    {
        public ROI_DueDate(IModule module, bool externalOccurrence) :
            base(module, "FK2081010", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The last of the single-value states in the chargeable set, keyed FK2081010.
            stateResults.Include(stateMethods?.ROI_DueDate(Module.Fields[ROI_Field.FK2080409].FieldEdit(1)));
        }
        #endregion
    }

    public class ROI_PaymentDate : cState
    {
        public ROI_PaymentDate(IModule module, bool externalOccurrence) :
            base(module, "FK2081104", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Receives both the occurrence being validated and every value of the repeating field
            // FK2081103, plus the single FK2080409 value. The method writes into stateResults
            // directly. When stateMethods is null the call is skipped and stateResults stays
            // unchanged.
            stateMethods?.ROI_PaymentDate(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_PaymentTime : cState
    {
        public ROI_PaymentTime(IModule module, bool externalOccurrence) :
            base(module, "FK2081105", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same inputs as ROI_PaymentDate; only the called method and the key FK2081105 differ.
            stateMethods?.ROI_PaymentTime(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_PaymentMethod : cState
    {
        public ROI_PaymentMethod(IModule module, bool externalOccurrence) :
            base(module, "FK2081106", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Again FK2081103 as a full list plus FK2080409; registered as FK2081106.
            stateMethods?.ROI_PaymentMethod(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_PaymentAmount : cState
    {
        public ROI_PaymentAmount(IModule module, bool externalOccurrence) :
            base(module, "FK2081108", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same repeating-field pattern, keyed FK2081108; note the key numbering skips
            // FK2081107.
            stateMethods?.ROI_PaymentAmount(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_PaymentCheque : cState
    {
        public ROI_PaymentCheque(IModule module, bool externalOccurrence) :
            base(module, "FK2081109", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same inputs as the other payment states, keyed FK2081109.
            stateMethods?.ROI_PaymentCheque(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_PaymentComments : cState
    {
        public ROI_PaymentComments(IModule module, bool externalOccurrence) :
            base(module, "FK2081110", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The last payment state in the chargeable set, keyed FK2081110.
            stateMethods?.ROI_PaymentComments(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2081103].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_ItemPrice : cState
    {
        public ROI_ItemPrice(IModule module, bool externalOccurrence) :
            base(module, "FK2080908", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The item states read the repeating field FK2080903 instead of FK2081103, while
            // FK2080409 still supplies the single controlling value.
            stateMethods?.ROI_ItemPrice(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2080903].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_ItemTaxCode : cState
    {
        public ROI_ItemTaxCode(IModule module, bool externalOccurrence) :
            base(module, "FK2080909", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The class is named ROI_ItemTaxCode but the method it calls is ROI_ItemTax. The key
            // FK2080909 is what identifies this state to the base class.
            stateMethods?.ROI_ItemTax(stateResults, occurrenceNumber, Module.Fields[ROI_Field.FK2080903].FieldEdits(), Module.Fields[ROI_Field.FK2080409].FieldEdit(1));
        }
        #endregion
    }

    public class ROI_ExtensionDays : cState
    {
        public ROI_ExtensionDays(IModule module, bool externalOccurrence) :
            base(module, "FK2080810", externalOccurrence)
        {
		}
        #region Functions


        #endregion

        #region Methods

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            ROI_StateMethodsBase stateMethods = ROI_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Reads FK2080809 rather than FK2080409. This matches ROI_ExtensionNoticed_States,
            // which ROI_StatesFactory builds for FK2080809 and which holds only this state.
            stateResults.Include(stateMethods?.ROI_ExtensionDays(Module.Fields[ROI_Field.FK2080809].FieldEdit(1)));
        }
        #endregion
    }

}
