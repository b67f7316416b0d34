namespace LORLANIX.WinRecs.ReportSchedule
{
    /// <summary>
    /// Well known command line params. Used by all copies of WinRecs components.
    /// </summary>
    public enum eCommandLineParams
    {
        /// <summary>
        /// Data source type
        /// </summary>
        [StringValue(value: "Z")]
        DATA_SOURCE
        ,
        /// <summary>
        /// The app, SystemManager, ReportEngine, etc.
        /// </summary>
        [StringValue(value: "A")]
        APP
        ,
        /// <summary>
        /// Server on which the database to use is to be found.
        /// </summary>
        [StringValue(value: "S")]
        SERVER
        ,
        /// <summary>
        /// Database
        /// </summary>
        [StringValue(value: "D")]
        DB_NAME
        ,
        /// <summary>
        /// Database user name
        /// </summary>
        [StringValue(value: "U")]
        USER_NAME
        ,
        /// <summary>
        /// Database user password
        /// </summary>
        [StringValue(value: "P")]
        PASSWORD
        ,
        /// <summary>
        /// Database schema version identification number
        /// </summary>
        [StringValue(value: "V")]
        VERSION
        ,
        /// <summary>
        /// Input file
        /// </summary>
        [StringValue(value: "I")]
        IFILE
        ,
        /// <summary>
        /// Output file
        /// </summary>
        [StringValue(value: "O")]
        OFILE
        ,
        /// <summary>
        /// Instiution overloaded value from training defaults
        /// </summary>
        [StringValue(value: "H")]
        HOSPITAL
        ,
        /// <summary>
        /// Sender of the email message.
        /// </summary>
        [StringValue(value: "M")]
        MailSender
        ,
        /// <summary>
        /// Address of the SMTP server to be used for sending e-mail.
        /// </summary>
        [StringValue(value: "T")]
        SMTPServer
        ,
        /// <summary>
        /// Number of the SMTP server port to be used for sending e-mail.
        /// </summary>
        [StringValue(value: "N")]
        SMTPServerPort
        
    }



}
