/*
 * Edit "12801" checks the submission level code through a fiscal-year-specific implementation,
 * supplying the record's user-defined element 13 and the first occurrence of field FK30508.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules {
   public class NACRS_SubmissionLevelCode_12801 : cEdit {
      public NACRS_SubmissionLevelCode_12801(IModule module, bool externalOccurrence) : base(module, "12801", externalOccurrence) { }

      public override void Validate(int occurrenceNumber, IMessages messages) {
         // The factory picks the implementation by fiscal year; if it returns null, the
         // null-conditional call skips the check and no message is added.
         NACRS_EditMethodFactory
           .Create(Module.ModuleElement.RecordElement.FiscalYear)
           ?.SubmissionLevelCode_12801(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.UserDefinedElement13], Module.Fields["FK30508"].FieldEdit(1));
      }
   }
}
