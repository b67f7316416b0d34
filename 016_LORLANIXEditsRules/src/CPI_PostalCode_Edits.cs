/*
 * Defines two postal code edit rules and a set that registers them for one module. Each rule's
 * Validate asks the factory for an edit-method object by the record's fiscal year, then passes it
 * the messages, the occurrence number and the edits of field FK1509.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /*********************************************************************
    * 
    * Name:  CPI_PostalCode_03_02_11
    * 
    * Description:  03 02 11 PM Cntng PRETTY LOOSE - Industry Edit
    *
    *********************************************************************/


    #region Class CPI_PostalCode_03_02_11

    public class CPI_PostalCode_03_02_11 : cEdit
    {

        /// <summary>
        /// The code "03 02 11" goes to the base edit with the module and the external-occurrence
        /// flag.
        /// </summary>
        public CPI_PostalCode_03_02_11(IModule module, bool externalOccurrence) : base(module,  "03 02 11", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // When the factory returns null for a fiscal year, the null-conditional call skips the
            // check and adds no message.
            CPI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_11(messages, occurrenceNumber, Module.Fields["FK1509"].FieldEdits());
        }
    }

    #endregion




    /*********************************************************************
    * 
    * Name:  CPI_PostalCode_03_02_06
    * 
    * Description:  03 02 06 PM Cntng LOOSE - Industry Edit
    *
    *********************************************************************/


    #region Class CPI_PostalCode_03_02_06

    public class CPI_PostalCode_03_02_06 : cEdit
    {

        public CPI_PostalCode_03_02_06(IModule module, bool externalOccurrence) : base(module, "03 02 06", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Same lookup as rule 03 02 11; only the method called differs.
            CPI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.PostalCode_03_02_06(messages, occurrenceNumber, Module.Fields["FK1509"].FieldEdits());
        }
    }

    #endregion





    public class CPI_PostalCode_Edits : cEdits
    {

        public CPI_PostalCode_Edits(IModule module)
        {

            // Both rules are built with externalOccurrence false, 03 02 06 included first.
            Include(new CPI_PostalCode_03_02_06(module, false));
            Include(new CPI_PostalCode_03_02_11(module, false));

        }
    }

}
