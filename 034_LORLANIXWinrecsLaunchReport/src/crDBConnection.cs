using System;
using LORLANIX.WinRecs.ReportSchedule;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.ClientDoc;

namespace LORLANIX.Winrecs.LaunchReport
{
    /// <summary>
    /// Database logon details for a report. GetConnectionInfo builds the Crystal Reports
    /// ConnectionInfo from them.
    /// </summary>
    public interface IConnectionInfo
    {
        string Server { get; }
        string Database { get; }
        string UserName { get; }
        string Password { get; }

        ConnectionInfo GetConnectionInfo();
    }

    /// <summary>
    /// Command-line switch letters; each member's StringValue holds its letter. Letters are
    /// compared as given, so two members sharing a letter cannot be told apart from the switch
    /// alone.
    /// </summary>
    public enum eCommandLineParams
    {
        // to specify where to take the data
        [StringValue("Z")]
        DATA_SOURCE = 0,

        // the Crystal report application name
        [StringValue("A")]
        APP = 1,

        // SQL Server name
        [StringValue("S")]
        SERVER = 2,

        // database name
        [StringValue("D")]
        DB_NAME = 3,

        // user name to logon on SQL Server
        [StringValue("U")]
        USER_NAME = 4,

        // password
        [StringValue("P")]
        PASSWORD = 5,

        // the version of the WinRecs database
        [StringValue("V")]
        VERSION = 6,

        // input file name, dataset file.
        [StringValue("I")]
        IFILE = 7,

        // output, Crystal Report saved file name.
        [StringValue("O")]
        OFILE = 8,

        // selected hospital id
        [StringValue("H")]
        HOSPITAL = 9,

        // the email address of the sender
        [StringValue("M")]
        MailSender = 10,

        // the SMTP server in your domain
        [StringValue("T")]
        SMTPServer = 11,

        // the port number of SMTP server, usually 25
        [StringValue("O")]
        SMTPServerPort = 12,

        // user name for SMTP server logon
        [StringValue("N")]
        SMTPServerUserName = 13,

        // password for SMTP server logon
        [StringValue("W")]
        SMTPServerPassword = 14,

        /// <summary>
        /// SSL choice for the SMTP server logon.
        /// </summary>
        [StringValue("L")]
        SMTPServerSSL = 15,

        // Action on sending via email
        [StringValue("F")]
        Action = 16

    }
}
