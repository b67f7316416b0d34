/*
 * Holds one nursing-area stay read from a transmission line and builds its SQL insert, while
 * cTransferNursingAreaFHAs keeps such stays in arrival order for one visit. Besides being inserted
 * on save, these stays feed cVisitTransferGALNEVIK's choice of the ward with the longest total
 * time.
 */
using LORLANIX.Common;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers
{
    public class cTransferNursingAreaGALNEVIK
    {
        /// <summary>
        /// All eight values are kept as raw element text. The start and end pairs are later joined
        /// as "date time" strings for the minute totals.
        /// </summary>
        public cTransferNursingAreaGALNEVIK(ILayout layout, ITransmission transmission )
        {
            Ward = layout.LayoutElements["Ward"].GetValue(transmission);
            RoomService = layout.LayoutElements["RoomService"].GetValue(transmission);
            Room = layout.LayoutElements["Room"].GetValue(transmission);
            Bed = layout.LayoutElements["Bed"].GetValue(transmission);
            StartDate = layout.LayoutElements["StartDate"].GetValue(transmission);
            StartTime = layout.LayoutElements["StartTime"].GetValue(transmission);
            EndDate = layout.LayoutElements["EndDate"].GetValue( transmission );
            EndTime = layout.LayoutElements["EndTime"].GetValue(transmission);
        }
        public string Ward { get; set; }
        public string RoomService { get; set; }
        public string Room { get; set; }
        public string Bed { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        /// <summary>
        /// Chooses the table as the admitting-service command does: CurrentDAD and Both go to the
        /// DAD table, CurrentSDS to the SDS table, and other modules return null. For example,
        /// CurrentDAD with record 77 and occurrence 1 gives insert into DAD_GALNEVIK_NursingArea
        /// (...) values (77,1,&lt;Ward&gt;,&lt;RoomService&gt;,&lt;StartDate&gt;,...).
        /// </summary>
        public ICommand Command( eModuleID moduleID, long recordID, int occurrence)
        {
            StringBuilder builder = new StringBuilder();

            if (moduleID == eModuleID.CurrentDAD || moduleID == eModuleID.Both)
            {
                builder.Append("insert into DAD_GALNEVIK_NursingArea " );
            }
            else if (moduleID == eModuleID.CurrentSDS)
            {
                builder.Append("insert into SDS_GALNEVIK_NursingArea ");
            }
            else
            {
                return null;
            }
            // Ward fills NursingArea and RoomService fills Inpatient. Room and Bed are appended
            // last even though they are read before the dates, so the value order below must match
            // this list.
            builder.Append( "([RecordID],[Occurrence],[NursingArea],[Inpatient],[InDate],[InTime],[OutDate],[OutTime],[Room],[Bed]) values (" );
            builder.Append( recordID);
            builder.Append( "," );
            builder.Append( occurrence );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( Ward ));
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( RoomService ));
            builder.Append( "," ); 
            builder.Append( cCommonMethods.FormatVarchar(StartDate) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar(StartTime) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar(EndDate) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( EndTime ) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( Room ) );
            builder.Append( "," );
            builder.Append( cCommonMethods.FormatVarchar( Bed ));
            builder.Append( ")" );
            return new cCommand( eCommandType.TextStatement, builder.ToString() );
        }
    }

/// <summary>
/// A plain list: insertion order sets the occurrence numbers on save, and duplicates are kept.
/// </summary>
public class cTransferNursingAreaFHAs:IEnumerable<cTransferNursingAreaGALNEVIK>
{
    private List<cTransferNursingAreaGALNEVIK> list;
    public cTransferNursingAreaFHAs()
    {
        list = new List<cTransferNursingAreaGALNEVIK>();
    }

    /// <summary>
    /// A null entry is ignored and null is returned.
    /// </summary>
    public cTransferNursingAreaGALNEVIK Include(cTransferNursingAreaGALNEVIK episode)
    {
        if (episode == null)
        {
            return null;
        }
        list.Add(episode);
        return episode;
    }

    public IEnumerator<cTransferNursingAreaGALNEVIK> GetEnumerator() => list.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
}
