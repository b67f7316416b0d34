/*
 * Sets the code field FK10904 from the type in FK10903 by calling cDefaultPatientServiceType,
 * which receives the code element and the parsed type. A positive occurrence number handles that
 * single occurrence whenever its type parses positive. Any other occurrence number walks every
 * FK10903 occurrence instead.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;


namespace LORLANIX.EditsRules
{
    public class DAD_DefaultPatientServiceType : cFunction
    {
        public DAD_DefaultPatientServiceType(IModule module) : base(module, "DAD_PatServ_DefaultType") { }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                IFieldElement fldPatientServiceType = Module.Fields["FK10903"].FieldElements[occurrenceNumber];
                IFieldElement fldPatientServiceType_Code = Module.Fields["FK10904"].FieldElements[occurrenceNumber];

                long lngPatientServiceType = cCommonMethods.ParseLong(fldPatientServiceType[eFieldValueKey.System]);

                if (lngPatientServiceType > 0)
                {
                    cDefaultPatientServiceType.Execute(fldPatientServiceType_Code, lngPatientServiceType);
                }
            }
            else
            {
                foreach (IFieldElement fldPatientServiceType in Module.Fields["FK10903"].FieldElements)
                {
                    int intOccNum = fldPatientServiceType.OccurrenceNumber;
                    IFieldElement fldPatientServiceType_Code = Module.Fields["FK10904"].FieldElements[intOccNum];

                    long lngPatientServiceType = cCommonMethods.ParseLong(fldPatientServiceType[eFieldValueKey.System]);
                    string strPatientCode = fldPatientServiceType_Code[eFieldValueKey.System];

                    // Occurrences 1 to 4 each skip the update when their code already holds its
                    // own letter: M, W, X and Y in that order. Occurrence 5 and above never
                    // update. For example, occurrence 2 with code "W" is skipped, while occurrence
                    // 2 with code "M" is updated.
                    bool blnUpdate = ((intOccNum == 1 && strPatientCode != "M") ||
                                      (intOccNum == 2 && strPatientCode != "W") ||
                                      (intOccNum == 3 && strPatientCode != "X") ||
                                      (intOccNum == 4 && strPatientCode != "Y"));

                    if (lngPatientServiceType > 0 && blnUpdate)
                    {
                        cDefaultPatientServiceType.Execute(fldPatientServiceType_Code, lngPatientServiceType);
                    }
                }
            }
        } //Execute
    }
} // End namespace
