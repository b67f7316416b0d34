/*
 * Runs check "03 29 16MB" on the method object built for the record's fiscal year. It hands over
 * the messages and single values read with FieldEdit() from FK10014, FK10120 and FK10306;
 * externalOccurrence defaults to false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_MB_Weight_03_29_16 : cEdit
    {
        public DAD_MB_Weight_03_29_16(IModule module, bool externalOccurrence = false) : base(module, "03 29 16MB", externalOccurrence)
        {

        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.MB_Weight_03_29_16(messages, this.Module.Fields["FK10014"].FieldEdit(),
   this.Module.Fields["FK10120"].FieldEdit(), this.Module.Fields["FK10306"].FieldEdit());
        }
    }
}
