/*
 * Imports one line of a ward-transfer feed. After checking the layout set, it loads the visit the
 * line refers to, merges it into the caller's GALNEVIKWardTransferCollection, and appends a
 * nursing-area or admitting-service row to the stored visit. Every rejection is logged through
 * InterchangeMessages and returns the same empty InterchangeResult instead of throwing. No data is
 * written here; cVisitTransferGALNEVIK.Save writes the collected rows.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;

public class WardTransferGALNEVIKCustomInterface: GALNEVIKCustomInterface
{
    
    /// <summary>
    /// The site lookup is fetched once here and shared by every visit this instance loads. The
    /// transfer collection comes from the caller, so visits accumulate across lines.
    /// </summary>
    public WardTransferGALNEVIKCustomInterface(IInterchangeMessages interchangeMessages, GALNEVIKWardTransferCollection transfers) 
    {
        LineNumber = 0;
        this.InterchangeMessages = interchangeMessages;
        this.Transfers = transfers;
        NurseAreaSites = new cNurseAreaSitesGALNEVIK();
    }
    private int LineNumber { get; set; }
    private IInterchangeMessages InterchangeMessages { get; set; }
    private GALNEVIKWardTransferCollection Transfers { get; set; }
    private cNurseAreaSitesGALNEVIK NurseAreaSites { get; set; }
    public override IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission)
    {
        // Taken from the transmission rather than counted, so messages quote the source line.
        LineNumber = transmission.Properties.LineNumber;
        IInterchangeResult result = new InterchangeResult( 0, 0 );

        // Checked first because the later checks and messages read LayoutId and the visit layout.
        if (  layout == Layout.Empty )
        {
            InterchangeMessages.LogError( $"Could not import: layout not set on line: {LineNumber}" ,0, "",LineNumber, eModuleID.None, 0, 0,0 );
            return result;
        }
        if (layout.IsLayoutNotFound)
        {
            InterchangeMessages.LogError($"Could not import (layout not found) on line: {LineNumber}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0, 0);
            return result;
        }
        if (!layout.IsCustomBI_GALNEVIK_Ward) 
        {
            InterchangeMessages.LogError( $"Could not import (incorrect layout) on line: {LineNumber}" , layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0 ,0 );
            return result;
        }
        
        // A fresh visit is loaded for each line, but Include hands back the already stored one for
        // a known RecordID. Null means the lookup left RecordID at 0.
        cVisitTransferGALNEVIK transfer = Transfers.Include(LoadVisit( layout.VisitLayout, transmission ));
        
        if (transfer == null)
        {
            InterchangeMessages.LogError("[TRANS] Could not import (no matching record returned) on line: " +
                                         $"{LineNumber} {ErrorMessageManager.KeyFieldDetails( transmission, layout.VisitLayout )}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0, 0);

            return result;
        }

        if (CoderSaved( transfer.RecordID ))
        {
            InterchangeMessages.LogError( "[TRANS] Could not import (saved by coder)  on line: " +
                                          $"{LineNumber} {ErrorMessageManager.KeyFieldDetails( transmission, layout.VisitLayout )}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0 ,0 );
            return result;
        }

        // Type 1 adds a nursing-area row and type 2 an admitting-service row. Any other value is
        // logged, yet the visit stays in the collection.
        if (layout.VisitLayout.LayoutElements["TransactionType"].GetValue( transmission ) == "1")
        {
            transfer.TransferNursingAreaFHAs.Include( new cTransferNursingAreaGALNEVIK( layout.VisitLayout, transmission ));
        }
        else if (layout.VisitLayout.LayoutElements["TransactionType"].GetValue( transmission ) == "2")
        {
            transfer.TransferAdmitServiceFHAs.Include( new cTransferAdmitServiceGALNEVIK( layout.VisitLayout, transmission ));
        }
        else
        {
            InterchangeMessages.LogError( "[TRANS] Could not import (unknown transaction type) on line: " +
                                          $"{LineNumber} ", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0 ,0 );
        }
        return result;
    }
    /// <summary>
    /// Load fills ModuleID and RecordID from the database, which Include needs before it can key
    /// the visit.
    /// </summary>
    private cVisitTransferGALNEVIK LoadVisit( ILayout layout, ITransmission transmission )
    {
        cVisitTransferGALNEVIK visit = new cVisitTransferGALNEVIK( InterchangeMessages.BatchID, NurseAreaSites, layout, transmission );
        visit.Load();
        return visit;
    }

}
