/*
 * Ordered list of surgical procedures that keeps only procedures that are non-null and have at
 * least one filled field.
 */
using System.Collections.Generic;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen
{
    public class cSurgicalProcedureFHAs : IEnumerable<cSurgicalProcedureGALNEVIK>
    {
        private List<cSurgicalProcedureGALNEVIK> list;

        public cSurgicalProcedureFHAs()
        {
            this.list = new List<cSurgicalProcedureGALNEVIK>();
        }

        public cSurgicalProcedureGALNEVIK Include(cSurgicalProcedureGALNEVIK procedure)
        {
            // CheckContent reads each field's Length, so every field must be non-null. A procedure
            // whose seven fields are all empty strings is dropped and null is returned.
            if (procedure == null || !procedure.CheckContent())
            {
                return null;
            }
            this.list.Add(procedure);
            return procedure;
        }

        public IEnumerator<cSurgicalProcedureGALNEVIK> GetEnumerator()
        {
            return this.list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
