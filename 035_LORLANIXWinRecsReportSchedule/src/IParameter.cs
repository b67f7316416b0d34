namespace LORLANIX.WinRecs.ReportSchedule
{
    using System;
    using System.Data;

    /// <summary>
    /// Provides a set of methods for parameterized queries.
    /// </summary>
    public interface IParameter : IDisposable
    {
        /// <summary>
        /// Gets the name of the parameter within the text/query/procedure.
        /// </summary>
        /// <returns>
        /// Represents a name for the parameter.
        /// </returns>
        string Name { get; }

        /// <summary>
        /// Gets the directional flow of the parameter. Input, and output.
        /// </summary>
        /// <returns>
        /// The directional flow of the parameter. 
        /// </returns>
        ParameterDirection Direction { get; }

        /// <summary>
        /// Gets the type of property to obtain the database parameter in abstraction.
        /// </summary>
        /// <returns>A database based type of value.</returns>
        DbType DbType { get; }

        /// <summary>
        /// Gets the size of the parameter.
        /// </summary>
        /// <returns>eg. the max number of character set for a text parameter.</returns>
        int Size { get; }

        /// <summary>
        /// Gets or sets a boolean value. When set to true, string will be
        /// modified to N'{0}' instead of '{0}'. In most cases this wont be
        /// a posible change since you will need to know your database properties
        /// and chart table encoding policy ahead of the definition and
        /// implementation. Example: Do you need to use Unicode or ANSI?
        /// becomes N'{0}' for Unicode. Also note: ADO.NET will automatically 
        /// infer N in case of Unicode usage and a set of double quotes applied
        /// to the string even if sent as a parameter.
        /// NOTE: This value is ignored for all types except Date/Time/DateTime.
        /// INTEGER/DOUBLE/CURRENCY values will be transformed as SQL NULL if no
        /// value is specified. This method is most helpful for parameterized
        /// queries, or value list parameters are in use (e.g. WHERE Field in
        /// {0}). Number values need to be specified as SQL NULL, and not ''.
        /// This means NULL, and not an empty character string. Use this
        /// property with care!
        /// </summary>
        /// <returns>
        /// True - formats the string or object value as N'{0}'.
        /// False - formats the string value as '{0}'.
        /// </returns>
        bool IsValueList { get; set; }

        /// <summary>
        /// Gets and sets an object within the command parameter.
        /// </summary>
        object Value { get; set; }
    }
}
