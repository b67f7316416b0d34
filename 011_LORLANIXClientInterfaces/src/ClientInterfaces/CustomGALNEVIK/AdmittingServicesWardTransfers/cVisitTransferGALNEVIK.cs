/*
 * Represents one visit whose ward and admitting-service spans arrive over several lines, and
 * writes them in one batch. Load resolves ModuleID and RecordID through
 * cFetchTransferVisitGALNEVIK, and child rows are added through TransferNursingAreaFHAs and
 * TransferAdmitServiceFHAs. Save then replaces the stored rows for the record, adds interchange
 * and operation audits, and sets BasicOption13 from the ward where the visit spent the most time.
 * ModuleID decides whether DAD or SDS tables are used; for any other module the table-specific
 * commands come back null.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;

public class cVisitTransferGALNEVIK
{
    public cVisitTransferGALNEVIK(long batchID, cNurseAreaSitesGALNEVIK nurseAreaSites, ILayout layout, ITransmission transmission) 
    {
        BatchID = batchID;
        NurseAreaSites = nurseAreaSites;
        // Key and discharge values are read as raw text from the elements named by these codes.
        InstitutionNumber = layout.LayoutElements["10014"].GetValue(transmission);
        ChartNumber = layout.LayoutElements["10020"].GetValue(transmission);
        DischargeDate = layout.LayoutElements["10402"].GetValue(transmission);
        DischargeTime = layout.LayoutElements["10403"].GetValue(transmission);
        TransferNursingAreaFHAs = new cTransferNursingAreaFHAs();
        TransferAdmitServiceFHAs = new cTransferAdmitServiceFHAs();
    }
    private long BatchID { get; set; }
    private cNurseAreaSitesGALNEVIK NurseAreaSites { get; set; }
    public eModuleID ModuleID { get; set; }
    public long RecordID { get; set; }
    public string InstitutionNumber { get; set; }
    public string ChartNumber { get; set; }
    public string DischargeDate { get; set; }
    public string DischargeTime { get; set; }

    public cTransferNursingAreaFHAs TransferNursingAreaFHAs { get; private set; }
    public cTransferAdmitServiceFHAs TransferAdmitServiceFHAs { get; private set; }
    /// <summary>
    /// Must run before the visit is put into a collection, because RecordID stays 0 until this
    /// lookup sets it.
    /// </summary>
    public void Load()
    {
        SetRecordInfo();
    }

    /// <summary>
    /// The deletes come first so the inserts below replace, rather than add to, the stored rows.
    /// Each delete is only built when its list has entries, so a table with no new rows gets no
    /// delete. Occurrence numbers restart at 1 for each table. Every command, including any that
    /// came back null, is passed to commands.Include before a single ExecuteStatements call. The
    /// return value is always 0.
    /// </summary>
    public long Save( IUser user )
    {
        int nNursingOccurance = 0;
        int nServiceOccurance = 0; 
        ICommands commands = new cCommands();
        commands.Include( DeleteNursing());
        commands.Include( DeleteService());
        commands.Include( cInterchangeAudit.Command( user, eProcessType.User, BatchID, RecordID ));
        commands.Include( UpdateBOP13() );
        foreach( cTransferNursingAreaGALNEVIK nursing in  TransferNursingAreaFHAs)
        {
            commands.Include( nursing.Command( ModuleID, RecordID, ++nNursingOccurance ));
        }
        foreach( cTransferAdmitServiceGALNEVIK service in TransferAdmitServiceFHAs)
        {
            commands.Include( service.Command( ModuleID, RecordID, ++nServiceOccurance ) );
        }
        commands.Include( SaveAudit());
        
        cDataAccess.GetInstance().ExecuteStatements( commands );

        return 0;
    }
    /// <summary>
    /// Each call of the callback overwrites both values. An unparsable module falls back to
    /// eModuleID.None, and if no row arrives, RecordID stays 0.
    /// </summary>
    private void SetRecordInfo()
    {
        cFetchTransferVisitGALNEVIK.Execute( this,( DataRow row ) =>
        {
            ModuleID = cCommonMethods.ParseEnum(row[0].ToString(), eModuleID.None);
            RecordID = cCommonMethods.ParseInteger( row[1].ToString() );
        } );
    }

    /// <summary>
    /// Returns null when there are no new nursing rows or the module is not DAD, Both or SDS, so no
    /// delete is issued for that table.
    /// </summary>
    private ICommand DeleteNursing()
    {
        if (this.TransferNursingAreaFHAs.Count() == 0)
        {
            return null;
        }
        StringBuilder builder = new StringBuilder();

        if (ModuleID == eModuleID.CurrentDAD || ModuleID == eModuleID.Both)
        {
            builder.Append("delete DAD_GALNEVIK_NursingArea " );
        }
        else if (ModuleID == eModuleID.CurrentSDS)
        {
            builder.Append("delete SDS_GALNEVIK_NursingArea ");
        }
        else
        {
            return null;
        }
        builder.Append( " where RecordID = ");
        builder.Append(RecordID);
        return new cCommand( eCommandType.TextStatement, builder.ToString() );
    }

    /// <summary>
    /// Same rules as DeleteNursing, applied to the admitting-service table.
    /// </summary>
    private ICommand DeleteService()
    {
        if (this.TransferAdmitServiceFHAs.Count() == 0)
        {
            return null;
        }
        StringBuilder builder = new StringBuilder();

        if (ModuleID == eModuleID.CurrentDAD || ModuleID == eModuleID.Both)
        {
            builder.Append("delete DAD_GALNEVIK_AdmittingService " );
        }
        else if (ModuleID == eModuleID.CurrentSDS)
        {
            builder.Append("delete SDS_GALNEVIK_AdmittingService ");
        }
        else
        {
            return null;
        }
        builder.Append( " where RecordID = ");
        builder.Append(RecordID);
        return new cCommand( eCommandType.TextStatement, builder.ToString() );
    }
    
    /// <summary>
    /// Adds one operation-audit row, and only when at least one child row exists. CurrentSDS uses
    /// 20000 for both ModuleType and AppID, and every other module, None included, uses 10000. The
    /// other columns are fixed literals.
    /// </summary>
    private ICommand SaveAudit()
    {
        if (this.TransferAdmitServiceFHAs.Count() == 0 && this.TransferNursingAreaFHAs.Count() == 0)
        {
            return null;
        }
        string appID = ModuleID == eModuleID.CurrentSDS? "20000":"10000";
        StringBuilder builder = new StringBuilder();
        builder.AppendLine( "insert into" +
                            "[dbo].[AUD_OperationAudit]" +
                            "([AuditID], [ModuleType], [AppID], [RecordID], [UserID], [Successful], [Operation], [OperationTime], [ModuleOwner]) ");
        builder.AppendLine( $"select NEWID(), {appID}, {appID}, {RecordID}, 7, 1, 4, getdate(), 13 " );

        return new cCommand( eCommandType.TextStatement, builder.ToString() );

    }
    
    
    /// <summary>
    /// Writes BasicOption13 for the record: an update when a row exists in the module's BasicOption
    /// table, otherwise an insert. The value is the LU_LookUps RecordID whose FilterLink belongs to
    /// the institution's interchange code, whose LookUpID is the module's code and whose
    /// ValidateCode is the site number; isnull turns no match into 0. With no site number, or a
    /// module other than DAD, Both or SDS, null is returned and no BasicOption13 command is built.
    /// </summary>
    private ICommand UpdateBOP13()
    {
        string bop13 = GetBOP13();
        if (string.IsNullOrWhiteSpace( bop13 ))
        {
            return null;
        }
        StringBuilder builder = new StringBuilder();

        string tableName = ""; 
        string lookupid = ""; 
        
        if (ModuleID == eModuleID.CurrentDAD || ModuleID == eModuleID.Both)
        {
            tableName = "DAD_BasicOption";
            lookupid = "11514";
        }
        else if (ModuleID == eModuleID.CurrentSDS)
        {
            tableName = "SDS_BasicOption";
            lookupid = "21514";
        }
        else
        {
            return null;
        }

        builder.Append( " if exists(select RecordID from " );
        builder.Append( tableName );
        builder.Append(" where RecordID = " );
        builder.Append( RecordID );
        builder.Append( ") " );
        builder.Append( " update " );
        builder.Append( tableName );
        builder.Append( " set BasicOption13 = isnull((select RecordID from LU_LookUps where FilterLink in (select l.RecordID from INST_LookUp l inner join INST_Interchange i on l.RecordID = i.RecordID where i.InterchangeCode = " );
        builder.Append( cCommonMethods.FormatVarchar( InstitutionNumber )  );
        builder.Append( ") and LookUpID = " );
        builder.Append(lookupid);
        builder.Append( " and ValidateCode = " );
        builder.Append( cCommonMethods.FormatVarchar(bop13) );
        builder.Append( "), 0) where RecordID = ");
        builder.Append( RecordID );
        builder.Append( " else ");
        builder.Append( " insert into " );
        builder.Append( tableName );
        builder.Append( " (RecordID, BasicOption13) values(" );
        builder.Append( RecordID );
        builder.Append( ", isnull((select RecordID from LU_LookUps where FilterLink in (select l.RecordID from INST_LookUp l inner join INST_Interchange i on l.RecordID = i.RecordID where i.InterchangeCode = " );
        builder.Append( cCommonMethods.FormatVarchar( InstitutionNumber ) );
        builder.Append( ") and LookUpID = " );
        builder.Append( lookupid );
        builder.Append( " and ValidateCode = " );
        builder.Append( cCommonMethods.FormatVarchar(bop13) );
        builder.Append( "), 0)) " );

        return new cCommand( eCommandType.TextStatement, builder.ToString() );
    }

    
    /// <summary>
    /// Maps the longest-stay ward to its SiteNumber through LU_GALNEVIK_NursingArea and its
    /// interchange codes. An empty ward or a null scalar result gives an empty string.
    /// </summary>
    private string GetBOP13()
    {
        string transferNursingArea = GetTransferNursingArea();
        if (string.IsNullOrWhiteSpace( transferNursingArea ))
        {
            return "";
        }
        string select = " select l.SiteNumber from LU_GALNEVIK_NursingArea l with (nolock) inner join LU_GALNEVIK_NursingArea_Interchange i with (nolock) on l.RecordID = i.RecordID where i.InterchangeCode = " +
                        cCommonMethods.FormatVarchar( transferNursingArea );

        IDataAccess dataAccess = cDataAccess.GetInstance();
        cCommand command = new cCommand( eCommandType.TextAdHocQuery, select );
        object value = dataAccess.ExecuteScalar( command );
        if (value != null)
        {
            return value.ToString();
        }
        return "";

    }
    
    /// <summary>
    /// Sums the DateDiffMinutes of each stay per Ward and returns the ward with the largest total,
    /// trimmed. For example, stays of A 240, B 120 and A 60 give totals of A 300 and B 120, so A is
    /// returned. Only a total above 0 can win, and a tie keeps the ward met first in the
    /// dictionary. The key is trimmed only at the end, so wards that differ only by spaces are
    /// summed separately.
    /// </summary>
    private string GetTransferNursingArea()
    {
        if (this.TransferNursingAreaFHAs.Count() == 0)
        {
            return "";
        }
        Dictionary<string,double> totalTimes = new Dictionary<string,double>();
        foreach( cTransferNursingAreaGALNEVIK nursingAreaGALNEVIK in this.TransferNursingAreaFHAs)
        {
            double diffMinutes = cCommonMethods.DateDiffMinutes( $"{nursingAreaGALNEVIK.StartDate} {nursingAreaGALNEVIK.StartTime}",
                $"{nursingAreaGALNEVIK.EndDate} {nursingAreaGALNEVIK.EndTime}" );
            if (!totalTimes.ContainsKey( nursingAreaGALNEVIK.Ward) )
            {
                totalTimes.Add( nursingAreaGALNEVIK.Ward, 0 );
            }
            totalTimes[ nursingAreaGALNEVIK.Ward ] += diffMinutes;
        }

        double longestTime = 0;
        string longestWard = "";
        foreach( KeyValuePair<string,double> entry in totalTimes )
        {
            if (entry.Value > longestTime )
            {
                longestTime = entry.Value;
                longestWard = entry.Key;
            }
        }

        return longestWard.Trim();;
    }
}
