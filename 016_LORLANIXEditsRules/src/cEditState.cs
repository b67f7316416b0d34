/*
 * State edit that runs the state check for a single occurrence when given a positive number. Given
 * zero, it runs the check for every edit entry of the field named by its message key. Negative
 * numbers do nothing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class cEditState : cEdit
  {
    public cEditState(IModule module, string messageKey) : base(module, messageKey, false) { }

    public override void Validate(int occurrenceNumber, IMessages messages) {
      var moduleType = Module.ModuleElement.ModuleType;
      if (occurrenceNumber > 0) {
        cStateEditCheck.Execute(occurrenceNumber, Module.Fields, moduleType, MessageKey, messages);
      }
      else {
        if (occurrenceNumber == 0) { 
          // Here the message key is also used as the key into Module.Fields, and each entry's own
          // occurrence number is checked.
          foreach (IFieldEdit field in Module.Fields[MessageKey].FieldEditsList()) {
            cStateEditCheck.Execute(field.OccurrenceNumber, Module.Fields, moduleType, MessageKey, messages);
          }
        }
      }
    }
  }
}
