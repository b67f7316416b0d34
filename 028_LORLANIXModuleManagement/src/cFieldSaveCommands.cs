/*
 * Builds the commands that save a module's fields: one command set for each field table that needs
 * writing, followed by one stored-procedure call that records a field audit. Tables with pending
 * occurrence deletions are always included. Other tables are included when their group's
 * CheckInsert returns true or the record is cloned.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    static public class cFieldSaveCommands
    {
        #region constants

        #endregion

        #region events

        #endregion

        #region attributes
        #endregion
        #region construction and destruction

        #endregion
        #region public_methods

        /// <summary>
        /// Table commands are imported before the audit commands, so the audit call comes after
        /// every table write in the returned list.
        /// </summary>
        static public ICommands Execute(IModule module)
        {
            cCommands result = new();
            ICommands fieldAudits = new cCommands();

            result.Import(BuildCommands(module.Fields.FieldDeleteOccurrences, fieldAudits, module));
            result.Import(fieldAudits);

            return result;
        }

        #endregion
        #region private_methods

        #region build_commands

        /// <summary>
        /// Two passes fill tables, which is keyed by table name so each table adds one command set.
        /// The first pass takes tables named by delete occurrences that have a non-empty name and
        /// an occurrence number above zero. The second pass walks FieldTableList for the rest.
        /// Tables added in the first pass never go through CheckInsert here.
        /// </summary>
        static private ICommands BuildCommands(IFieldDeleteOccurrences fieldDeleteOccurrences, ICommands fieldAudits, IModule module)
        {
            ICommands result = new cCommands();
            Dictionary<string, ICommands> tables = [];

            foreach (IFieldDeleteOccurrence fieldDeleteOccurrence in fieldDeleteOccurrences)
                if (fieldDeleteOccurrence.TableName.Length > 0
                    &&
                    fieldDeleteOccurrence.OccurrenceNumber > 0
                    &&
                    !tables.ContainsKey(fieldDeleteOccurrence.TableName))
                {
                    IFieldTableGroup fieldTableGroup = module.Fields.GetFieldTableGroup(fieldDeleteOccurrence.TableName);

                    if (fieldTableGroup is not null)
                    {
                        tables.Add(fieldDeleteOccurrence.TableName, fieldTableGroup.Commands(module));
                    }
                }

            XElement fieldAudit = new XElement("audit", new XElement("fields"));

            foreach (string tableName in module.Fields.FieldTableList)
                if (!tables.ContainsKey(tableName))
                {
                    IFieldTableGroup fieldTableGroup = module.Fields.GetFieldTableGroup(tableName);

                    if (fieldTableGroup is not null)
                    {
                        // CheckInsert is evaluated before Cloned, so it is still called, and
                        // receives fieldAudit, for cloned records.
                        if (fieldTableGroup.CheckInsert(module, fieldAudit) || module.ModuleDataAccess.Cloned)
                        {
                            tables.Add(tableName, fieldTableGroup.Commands(module));
                        }
                    }
                }

            // The audit command is built only when at least one "field" element exists anywhere
            // under the root. An audit holding only the empty fields node is dropped.
            if (fieldAudit.Descendants("field").Count() > 0)
            {
                fieldAudits.Include(CreateSaveFieldAuditCommand(module, fieldAudit));
            }

            foreach (KeyValuePair<string, ICommands> item in tables)
            {
                result.Import(item.Value);
            }

            return result;
        }

        static private ICommand CreateSaveFieldAuditCommand(IModule module, XElement fieldAudit)
        {
            SqlXml parameter;

            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
                {
                    fieldAudit.WriteTo(xmlTextWriter);
                }

                using (StringReader stringReader = new StringReader(stringWriter.ToString()))
                {
                    using (XmlTextReader xmlTextReader = new XmlTextReader(stringReader))
                    {
                        parameter = new SqlXml(xmlTextReader);
                    }
                }
            }

            cCommand result = new cCommand(eCommandType.StoredProcedure, "[AUD_SaveFieldAudit]", null);

            result.Parameters.Include(
                new cParameter("@ModuleOwner", DbType.Int32, 0, ((int)module.ModuleOwner)));

            result.Parameters.Include(
                new cParameter("@ModuleType", DbType.Int32, 0, ((int)module.ModuleElement.ModuleType)));

            result.Parameters.Include(
                new cParameter("@AppID", DbType.Int32, 0, ((int)module.ModuleElement.ModuleID)));

            result.Parameters.Include(
                new cParameter("@RecordID", DbType.Int32, 0, ((int)module.ModuleDataAccess.RecordKey)));

            result.Parameters.Include(
                new cParameter("@UserID", DbType.Int32, 0, ((int)module.CoreController.CoreControlDetail.User.UserID)));

            result.Parameters.Include(
                new cParameter("@FieldAudit", DbType.Xml, 0, parameter));

            return result;
        }

        #endregion

        #endregion
        #region event_dispatchers

        #endregion
        #region eventTo_stream_maps

        #endregion
    }
}
