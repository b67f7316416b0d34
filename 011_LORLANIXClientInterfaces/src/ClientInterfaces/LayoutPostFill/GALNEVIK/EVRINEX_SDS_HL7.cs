/*
 * Post-fill step for an SDS HL7 layout. After the SDS basic options for the FK21513 to FK21515
 * boxes, it looks up the value of layout element 21703_225 in a lookup table. When a code of at
 * least five characters comes back, it records project 225 on an FK21703 occurrence and spreads
 * the code's first five characters over five of that occurrence's fields.
 */
using System;
using System.Data;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    public class EVRINEX_SDS_HL7 : LayoutPostFill
    {
        public EVRINEX_SDS_HL7()
        {
        }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var keys = new GalnevikBasicOptionsHl7Keys("FK21513", "FK21514", "FK21515");
            var options = new GalnevikBasicOptionsHl7Sds(keys);
            options.Execute(layout, record, transmission);

            Execute225(layout, record, transmission);
        }

        private void Execute225(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Project 225 Logic

            ILayoutElement procedureElement = layout.LayoutElements["21703_225"];

            if (procedureElement == null)
            {
                return;
            }

            string interchangeCode = procedureElement.GetValue(transmission);

            // Selects one UserCode from LU_LookUps whose validity range contains the current date
            // and whose interchange row under lookup 28814 has the given interchange code. The
            // code is passed as a parameter rather than built into the SQL text.
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, "\r\nselect top 1 LU_LookUps.UserCode\r\nfrom LU_LookUps\r\ninner join LU_LookUp_Interchange \r\n    on LU_LookUp_Interchange.RecordID = LU_LookUps.RecordID \r\n    and getdate() between LU_LookUps.ValidFrom and LU_LookUps.ValidTo\r\nwhere LU_LookUp_Interchange.LookUpID = 28814\r\nand LU_LookUp_Interchange.InterchangeCode = @InterchangeCode", "");

            command.Parameters.Include(new cParameter("@InterchangeCode", ParameterDirection.Input, DbType.String, 50, interchangeCode));

            string userCode = (string)cDataAccess.GetInstance().ExecuteScalar(command);

            // Fewer than five characters would put the Substring calls below out of range;
            // characters past the fifth are ignored.
            if (userCode == null || userCode.Length < 5)
            {
                return;
            }

            // 225 Project 

            int i225Occurrence = 0;

            // Keeps the last occurrence in enumeration order whose value is 225; 0 means none was
            // found.
            foreach (int i in record.EnumerateOccurrences("FK21703"))
            {
                if (record.GetValidateValue("FK21703", i) == "225")
                {
                    i225Occurrence = i;
                }
            }

            if (i225Occurrence == 0)  // 225 project not found
            {
                // Occurrence 1 is reused unless its system value parses above zero, in which case
                // a new one is created. A read-back of 0 after writing 225 deletes it and stops.
                i225Occurrence = 1;

                if (cCommonMethods.ParseLong(record.GetSystemValue("FK21703", i225Occurrence)) > 0) i225Occurrence = record.CreateOccurrence("FK21703");

                record.SetInterfaceInValue("FK21703", i225Occurrence, "225");

                if (record.GetSystemValue("FK21703", i225Occurrence) == "0") { record.DeleteOccurrence("FK21703", i225Occurrence); return; }
            }

            record.SetInterfaceInValue("FK21719", i225Occurrence, userCode.Substring(0, 1));
            record.SetInterfaceInValue("FK21720", i225Occurrence, userCode.Substring(1, 1));
            record.SetInterfaceInValue("FK21723", i225Occurrence, userCode.Substring(2, 1));
            record.SetInterfaceInValue("FK21724", i225Occurrence, userCode.Substring(3, 1));
            record.SetInterfaceInValue("FK21725", i225Occurrence, userCode.Substring(4, 1));
        }
    }
}
