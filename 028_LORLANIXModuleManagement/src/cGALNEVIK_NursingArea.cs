/*
 * Holds the values of one nursing-area row as strings keyed by element and saves them through
 * cGALNEVIK_SaveSCU. The isDAD flag given at construction is passed to the save call and picks the
 * DAD_ or SDS_ table in Command. Values are set through the indexer before Save. A failed save
 * returns false and leaves the exception message in ErrorMessage.
 */
using System;
using System.Linq;
using System.Text;

using System.Data;
using System.Collections.Generic;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Summary description for cGALNEVIKSaveNursingArea
    /// </summary>
    public class cGALNEVIK_NursingArea
    {
        /// <summary>
        /// Values stay strings; any conversion happens in the save routine or the database.
        /// </summary>
        private Dictionary<eGALNEVIK_NursingAreaElement, string> elementDictionary;
        private bool IsDAD = true;


        public cGALNEVIK_NursingArea(bool isDAD)
        {
            elementDictionary = new Dictionary<eGALNEVIK_NursingAreaElement, string>();
            IsDAD = isDAD;
        }


        /// <summary>
        /// The finalizer only drops the dictionary reference.
        /// </summary>
        ~cGALNEVIK_NursingArea()
        {
            elementDictionary = null;
        }


        /// <summary>
        /// Reading a missing element gives an empty string; writing adds the element or overwrites
        /// it.
        /// </summary>
        public string this[eGALNEVIK_NursingAreaElement key]
        {
            get
            {
                if (elementDictionary.ContainsKey(key))
                    return elementDictionary[key];
                return "";
            }
            set
            {
                if (!elementDictionary.ContainsKey(key))
                    elementDictionary.Add(key, value);
                elementDictionary[key] = value;
            }
        }


        public string ErrorMessage { get; set; }


        public bool Save()
        {

            try
            {
                // The dictionary is read directly, so if any of the five elements was never set
                // the lookup throws KeyNotFoundException. The catch turns that into false with the
                // exception's message.
                return cGALNEVIK_SaveSCU.Execute(IsDAD, 
                    elementDictionary[eGALNEVIK_NursingAreaElement.RecordID],
                    elementDictionary[eGALNEVIK_NursingAreaElement.Occurrence],
                    elementDictionary[eGALNEVIK_NursingAreaElement.Move],
                    elementDictionary[eGALNEVIK_NursingAreaElement.SCUNumber],
                    elementDictionary[eGALNEVIK_NursingAreaElement.TransferDuration]);
            }
            catch (Exception err)
            {
                ErrorMessage = err.Message;
                return false;
            }
        }


        /// <summary>
        /// Builds a parameterized update of Move, SCUNumber and TransferDuration for one RecordID
        /// and Occurrence. AppendLine ends each fragment with a line break, which keeps the table
        /// name and "set" apart. Every parameter is bound as a string. All five elements must have
        /// been set, or the direct dictionary reads throw.
        /// </summary>
        private ICommand Command()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            if (IsDAD)
                sql.AppendLine("DAD_GALNEVIK_NursingArea");
            else
                sql.AppendLine("SDS_GALNEVIK_NursingArea");

            sql.AppendLine("set Move = @move, ");
            sql.AppendLine("    SCUNumber = @scuNumber, ");
            sql.AppendLine("    TransferDuration = @transferDuration ");

            sql.AppendLine("Where RecordID = @recordID");
            sql.AppendLine("    and Occurrence = @occurrence");

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@move", DbType.String, 0, elementDictionary[eGALNEVIK_NursingAreaElement.Move]));
            command.Parameters.Include(new cParameter("@scuNumber", DbType.String, 0, elementDictionary[eGALNEVIK_NursingAreaElement.SCUNumber]));
            command.Parameters.Include(new cParameter("@transferDuration", DbType.String, 0, elementDictionary[eGALNEVIK_NursingAreaElement.TransferDuration]));
            command.Parameters.Include(new cParameter("@recordID", DbType.String, 0, elementDictionary[eGALNEVIK_NursingAreaElement.RecordID]));
            command.Parameters.Include(new cParameter("@occurrence", DbType.String, 0, elementDictionary[eGALNEVIK_NursingAreaElement.Occurrence]));
            return command;
        }
    }
}
