/*
 * Replaces three edit checks inherited from DAD_EditMethodsBase with empty overrides, so calling
 * any of them on this class does nothing: no message is added and none of the passed fields are
 * read.
 */
using System.Collections.Generic;

using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region Edits

        /// <summary>
        /// The gestational age is never checked against the reproductive care level or the
        /// diagnosis codes here.
        /// </summary>
        public override void GestationalAge_18_06_05_G(IMessages messages, string reproductiveCareLevel, IFieldEdit gestationalAge, List<IFieldEdit> diagnosisCodes)
        {
        }

        /// <summary>
        /// None of the project 225 fields is examined for this occurrence.
        /// </summary>
        public override void SK_Project225_TE16150001(IModule module, IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
        {
        }

        /// <summary>
        /// Like the method above, it leaves the module, messages and every field list unchanged.
        /// </summary>
        public override void BC_Project225_TE16150001(IModule module, IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectField16s, List<IFieldEdit> projectField17s, List<IFieldEdit> projectField18s, List<IFieldEdit> projectField19s, List<IFieldEdit> projectField20s)
        {
        }

        #endregion
    }
}
