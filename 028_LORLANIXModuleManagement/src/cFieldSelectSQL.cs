/*
 * Builds the select commands that load a module's field values. Every field bound to a table is
 * passed to a cFieldSelects collection, and each resulting cFieldSelect adds one command.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    static public class cFieldSelectSQL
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

        static public ICommands Execute(IModule module)
        {
            return SelectFieldTables(module, SetUpFieldSelects(module));
        }

        #endregion
        #region private_methods

        #region setup

        static private cFieldSelects SetUpFieldSelects(IModule module)
        {
            cFieldSelects result = new();

            SetFieldSelects(result, module.Fields);

            return result;
        }

        /// <summary>
        /// Fields with an empty TableName are skipped. The foreach casts each entry to cField, so
        /// the list must hold only cField instances.
        /// </summary>
        static private void SetFieldSelects(cFieldSelects fieldSelects, IFields fields)
        {
            foreach (cField field in fields)
            {
                if (field.FieldDetail.TableName.Length > 0)
                {
                    fieldSelects.Include(field);
                }
            }
        }

        #endregion

        #region load

        /// <summary>
        /// Adds one command per cFieldSelect, in the collection's enumeration order. How fields are
        /// grouped into entries is decided by cFieldSelects.Include.
        /// </summary>
        static private ICommands SelectFieldTables(IModule module, cFieldSelects fieldSelects)
        {
            ICommands result = new cCommands();

            foreach (cFieldSelect fieldSelect in fieldSelects)
            {
                result.Include(fieldSelect.GetSelectCommand(module));
            }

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
