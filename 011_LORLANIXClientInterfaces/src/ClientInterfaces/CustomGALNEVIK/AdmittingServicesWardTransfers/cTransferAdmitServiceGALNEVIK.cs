/*
 * Holds one admitting-service span read from a transmission line and turns it into an SQL insert
 * statement. cTransferAdmitServiceFHAs keeps such spans in arrival order for one visit, and
 * cVisitTransferGALNEVIK.Save walks that list, asking each entry for its Command with a running
 * occurrence number.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers
{
    public class cTransferAdmitServiceGALNEVIK
    {
        /// <summary>
        /// All five values are kept as the raw element text; dates and times are not parsed or
        /// checked here.
        /// </summary>
        public cTransferAdmitServiceGALNEVIK( ILayout layout, ITransmission transmission )
        {
            Service = layout.LayoutElements["Service"].GetValue(transmission);
            StartDate = layout.LayoutElements["StartDate"].GetValue(transmission);
            StartTime = layout.LayoutElements["StartTime"].GetValue(transmission);
            EndDate = layout.LayoutElements["EndDate"].GetValue( transmission );
            EndTime = layout.LayoutElements["EndTime"].GetValue(transmission);
        }
        public string Service { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// CurrentDAD and Both write to the DAD table, CurrentSDS to the SDS table, and any other
        /// module returns null. For example, CurrentSDS with record 512 and occurrence 2 yields
        /// insert into SDS_GALNEVIK_AdmittingService (...) values (512,2,...), with each string
        /// value inlined through FormatVarchar.
        /// </summary>
        public ICommand Command( eModuleID moduleID, long recordID, int occurrence)
        {
            StringBuilder builder = new StringBuilder();

            if (moduleID == eModuleID.CurrentDAD || moduleID == eModuleID.Both)
            {
                builder.Append("insert into DAD_GALNEVIK_AdmittingService " );
            }
            else if (moduleID == eModuleID.CurrentSDS)
            {
                builder.Append("insert into SDS_GALNEVIK_AdmittingService ");
            }
            else
            {
                return null;
            }
            // Service fills AdmittingService, and the start and end pairs fill InDate, InTime,
            // OutDate and OutTime. The values below must follow this column order.
            builder.Append( "([RecordID],[Occurrence],[AdmittingService],[InDate],[InTime],[OutDate],[OutTime]) values (" );
            builder.Append( recordID);
            builder.Append( "," );
            builder.Append( occurrence );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( Service ));
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar(StartDate) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar(StartTime) );
            builder.Append( "," ); 
            builder.Append( cCommonMethods.FormatVarchar(EndDate) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( EndTime ) );
            builder.Append( ")" );
            return new cCommand( eCommandType.TextStatement, builder.ToString() );
        }
    }

public class cTransferAdmitServiceFHAs:IEnumerable<cTransferAdmitServiceGALNEVIK>
{
    private List<cTransferAdmitServiceGALNEVIK> list;
    public cTransferAdmitServiceFHAs()
    {
        list = new List<cTransferAdmitServiceGALNEVIK>();
    }

    /// <summary>
    /// A null entry is not stored and null is returned. Duplicates are kept, and each gets its own
    /// occurrence number on save.
    /// </summary>
    public cTransferAdmitServiceGALNEVIK Include(cTransferAdmitServiceGALNEVIK procedure)
    {
        if (procedure == null)
        {
            return null;
        }
        list.Add(procedure);
        return procedure;
    }

    public IEnumerator<cTransferAdmitServiceGALNEVIK> GetEnumerator() => list.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
}
