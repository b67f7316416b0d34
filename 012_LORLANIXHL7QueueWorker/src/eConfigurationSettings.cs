/*
 * Defines named string constants for configuration settings, each one an instance of this class
 * wrapping its key through the Constants base.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.HL7.QueueWorker
{
    /// <summary>
    /// Stati for <see cref="cConfigurationSetting"/>.
    /// </summary>
    public sealed class eConfigurationSettings : Constants
    {
        #region members

        private static eConfigurationSettings New(string value)
        {
            return new eConfigurationSettings(value);
        }

        #endregion

        #region constructor

        /// <summary>
        /// Private constructor, so instances come only from New inside this class, such as the
        /// three static fields.
        /// </summary>
        private eConfigurationSettings(string value) : base(value)
        {
        }

        #endregion

        #region constants

        public static eConfigurationSettings DataSource = New("dataSource");
        public static eConfigurationSettings Server = New("server");
        public static eConfigurationSettings Database = New("database");

        #endregion
    }
}
