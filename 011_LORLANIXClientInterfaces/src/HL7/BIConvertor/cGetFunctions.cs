/*
 * Each static class here resolves one code from the SQL database through the same three steps:
 * Execute calls Fetch, Fetch asks the shared cDataAccess instance to run the ad hoc query that
 * Command builds, and Execute returns the first column of the first row as a string. Every input
 * is put into the SQL text as a quoted literal, with each single quote doubled. A failed query, an
 * exception while building the query and an empty result all give the same result to the caller:
 * an empty string.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.HL7.BIConvertor
{
    public static class cGetHospitalInterchange
    {
        /// <summary>
        /// Returns the InterchangeCode of a hospital for an institution's interchange code, or ""
        /// when the query fails or finds no row.
        /// </summary>
        public static string Execute(string institutionNumber)
        {
            // A null result from Fetch is allowed here, because a using block skips Dispose on
            // null.
            using (DataSet dataset = Fetch(institutionNumber))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                // If the column holds a database null, the value is DBNull, and its ToString gives
                // "".
                return dataset.Tables[0].Rows[0][0].ToString();
            }
        }

        private static DataSet Fetch(string institutionNumber)
        {
            // The Command call is also inside the try, so an exception thrown while building the
            // SQL text is caught here as well.
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber));
            }
            catch (Exception)
            {
                // Null tells Execute that the query failed, and Execute returns "" for that case.
                return null;
            }
        }

        private static ICommand Command(string institutionNumber)
        {
            StringBuilder sBuilder = new StringBuilder();
            // "top 1" keeps one row when the subquery matches several hospitals.
            sBuilder.AppendLine("select top 1 [InterchangeCode] from [dbo].[HOSP_Interchange] ");
            // The subquery finds the HospitalID of each institution whose interchange code
            // matches. A null input becomes '', and an input such as O'Brien becomes 'O''Brien'
            // inside the literal.
            sBuilder.AppendLine("where RecordID in (select HospitalID from INST_Interchange a inner join INST_LookUp b on a.RecordID = b.RecordID where a.InterchangeCode = '" + (institutionNumber ?? "").Replace("'", "''") + "')");

            return new cCommand(eCommandType.TextAdHocQuery, sBuilder.ToString(), "");
        }
    }

    public static class cGetInstititionInterchange_Dalsarex
    {
        public static string Execute(string misCode)
        {
            using (DataSet dataset = Fetch(misCode))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                return dataset.Tables[0].Rows[0][0].ToString();
            }
        }

        private static DataSet Fetch(string misCode)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(misCode));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ICommand Command(string misCode)
        {
            StringBuilder sBuilder = new StringBuilder();
            // The join needs both RecordID and LookUpID to match, so interchange rows from other
            // lookup lists are left out.
            sBuilder.AppendLine("select a.ValidateCode from LU_LookUps a inner join LU_LookUp_Interchange x on a.RecordID = x.RecordID and a.LookUpID = x.LookUpID  ");
            // Same lookup list id as the two Dalronix queries below.
            sBuilder.AppendLine("where a.lookupid = 38715 and x.InterchangeCode = '" + (misCode ?? "").Replace("'", "''") + "' ");
            // With several matches, Execute returns the row that comes first in ValidateCode
            // order.
            sBuilder.AppendLine("order by a.ValidateCode ");

            return new cCommand(eCommandType.TextAdHocQuery, sBuilder.ToString(), "");
        }
    }

    public static class cGetInstititionInterchange_Dalronix
    {
        /// <summary>
        /// Works like the Dalsarex lookup but can also filter on a date, and it has no ordering.
        /// </summary>
        public static string Execute(string nurseArea, string searchDate)
        {
            using (DataSet dataset = Fetch(nurseArea, searchDate))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                return dataset.Tables[0].Rows[0][0].ToString();
            }
        }

        private static DataSet Fetch(string nurseArea, string searchDate)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(nurseArea, searchDate));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ICommand Command(string nurseArea, string searchDate)
        {
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.AppendLine("select a.ValidateCode from LU_LookUps a inner join LU_LookUp_Interchange x on a.RecordID = x.RecordID and a.LookUpID = x.LookUpID  ");
            sBuilder.AppendLine("where a.lookupid = 38715 and x.InterchangeCode = '" + (nurseArea ?? "").Replace("'", "''") + "' ");

            // An empty searchDate skips the validity filter. A null searchDate throws here, but
            // Fetch catches the exception, so Execute returns "".
            if (searchDate.Length > 0)
            {
                // BETWEEN includes both ends, so a date equal to validfrom or validto still
                // matches.
                sBuilder.AppendLine("and '" + searchDate.Replace("'", "''") + "' between validfrom and validto ");
            }

            return new cCommand(eCommandType.TextAdHocQuery, sBuilder.ToString(), "");
        }
    }


    public static class cGetMISCodeInterchange_Dalronix
    {
        /// <summary>
        /// Takes the same inputs as the Dalronix institution lookup and returns the description of
        /// the matching lookup entry.
        /// </summary>
        public static string Execute(string nurseArea, string searchDate)
        {
            using (DataSet dataset = Fetch(nurseArea, searchDate))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                return dataset.Tables[0].Rows[0][0].ToString();
            }
        }

        private static DataSet Fetch(string nurseArea, string searchDate)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(nurseArea, searchDate));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ICommand Command(string nurseArea, string searchDate)
        {
            StringBuilder sBuilder = new StringBuilder();
            // Same filter as the Dalronix institution lookup, but returns ValidateDescription.
            // Neither query has an "order by", so with several matches the row returned is not
            // fixed.
            sBuilder.AppendLine("select a.ValidateDescription from LU_LookUps a inner join LU_LookUp_Interchange x on a.RecordID = x.RecordID and a.LookUpID = x.LookUpID  ");
            sBuilder.AppendLine("where a.lookupid = 38715 and x.InterchangeCode = '" + (nurseArea ?? "").Replace("'", "''") + "' ");

            if (searchDate.Length > 0)
            {
                // As with the institution lookup, this filter is added only when searchDate is not
                // empty.
                sBuilder.AppendLine("and '" + searchDate.Replace("'", "''") + "' between validfrom and validto ");
            }

            return new cCommand(eCommandType.TextAdHocQuery, sBuilder.ToString(), "");
        }
    }

    public static class cGetMotherChart_Lanralix
    {
        /// <summary>
        /// Finds the chart number of the patient on the visit with a given encounter number at the
        /// institution that has the given interchange code.
        /// </summary>
        public static string Execute(string institutionNumber, string encounterNumber)
        {
            using (DataSet dataset = Fetch(institutionNumber, encounterNumber))
            {
                if (dataset == null || dataset.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                return dataset.Tables[0].Rows[0][0].ToString();
            }
        }

        private static DataSet Fetch(string institutionNumber, string encounterNumber)
        {
            try
            {
                return cDataAccess.GetInstance().RetrieveStatement(Command(institutionNumber, encounterNumber));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static ICommand Command(string institutionNumber, string encounterNumber)
        {
            StringBuilder sBuilder = new StringBuilder();
            // Starts at VH_Record, which joins to its visit and from there reaches the institution
            // and the patient.
            sBuilder.AppendLine("select cpi.ChartNumber from VH_Record r ");
            sBuilder.AppendLine("inner join vh_visit v on r.RecordID = v.RecordID ");
            // The visit's InstitutionNumber is matched to the RecordID of Inst_Lookup, and this
            // links the visit to the institution's interchange codes.
            sBuilder.AppendLine("inner join Inst_Lookup i on v.InstitutionNumber = i.RecordID ");
            sBuilder.AppendLine("inner join Inst_Interchange x on x.RecordID = i.RecordID ");
            // Matches the record's PatientID to CPI_Record in order to read ChartNumber.
            sBuilder.AppendLine("inner join CPI_Record cpi on r.PatientID = cpi.RecordID ");
            // encounterNumber is not changed from null to "" as institutionNumber is. A null value
            // throws here, Fetch catches it, and the caller gets "".
            sBuilder.AppendLine("where v.EncounterNumber = '" + encounterNumber.Replace("'", "''") + "' and x.InterchangeCode = '" + (institutionNumber ?? "").Replace("'", "''") + "' ");

            return new cCommand(eCommandType.TextAdHocQuery, sBuilder.ToString(), "");
        }
    }
}
