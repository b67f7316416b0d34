using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 16 16 16 16 – Cross Calculation Edits in Project Information Field.
    /// </summary>
    public class DAD_SK_ProjectField16_16_16_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_ProjectField16_16_16_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_ProjectField16_16_16_16(IModule module, bool externalOccurrence) : base(module, "16 16 16 16 SK", externalOccurrence) { }

        /// <summary>
        /// Only occurrence 1 of the project code and the related project fields is checked.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Six project-related fields are passed in a fixed order after the facility, and the
            // year method depends on that order. No logic for the fiscal year means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ProjectField16_16_16_16(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectDataField16].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectDataField17].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectDataField18].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectDataField19].FieldEdit(1), Module.Fields[FieldKeysDAD.ProjectDataField20].FieldEdit(1));
        }
    }
}
