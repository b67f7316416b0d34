/*
 * Checks W162a07 across repeated entries. Validate sets the occurrence number, then calls the
 * fiscal-year method with the file name, the messages, the occurrence number and the full
 * FieldEdits() sets of twelve fields: eleven FK312 keys and FK30804.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>
    ///   <para>Edit Name: Project Field 17 – W16.2a.07</para>
    ///   <para>Revision History:</para>
    ///   <para>UWC/FYUW 22/23 and UWC/FYUW 23/24 RELEASE - Initial Version  - Feb 21, 2024</para>  
    /// </summary>
    public class NACRS_ProjectField17_W162a07 : cEdit
    
    {
		/// <summary>
		/// Passes the module, the code "W162a07" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_ProjectField17_W162a07 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W162a07", externalOccurrence)
       {
       }


       public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
	   {

            // When ExternalOccurrence is true, the incoming occurrence number, for example 2, is
            // sent on as 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }

            // The twelve sets are positional, so inserting or reordering a key here shifts every
            // later argument of ProjectField17_W162a07. A null Create result skips the call
            // entirely.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectField17_W162a07(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                 messages, occurrenceNumber, 
                                 Module.Fields["FK31203"].FieldEdits(),
                                 Module.Fields["FK31205"].FieldEdits(),
                                 Module.Fields["FK31219"].FieldEdits(),
                                 Module.Fields["FK31220"].FieldEdits(),
                                 Module.Fields["FK31223"].FieldEdits(),
                                 Module.Fields["FK31224"].FieldEdits(),
                                 Module.Fields["FK31225"].FieldEdits(),
                                 Module.Fields["FK31226"].FieldEdits(),
                                 Module.Fields["FK31227"].FieldEdits(),
                                 Module.Fields["FK31228"].FieldEdits(),
                                 Module.Fields["FK31229"].FieldEdits(),
                                 Module.Fields["FK30804"].FieldEdits());

        
        }
  }
}
