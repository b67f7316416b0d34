/*
 * Imports one line of a surgical feed. After the same layout checks as the ward-transfer import,
 * it builds a GALNEVIKSurgicalVisit, passes it through the VisitFHAs collection, and adds a
 * cSurgicalEpisodeGALNEVIK to the visit that comes back. Rejections are logged and the same empty
 * InterchangeResult is returned; nothing is saved here.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;

public class SurgicalVisitGALNEVIKCustomInterface:GALNEVIKCustomInterface
{
    /// <summary>
    /// VisitFHAs is supplied by the caller and exposed publicly, so the visits collected over many
    /// lines can be read after the import.
    /// </summary>
    public SurgicalVisitGALNEVIKCustomInterface(IInterchangeMessages interchangeMessages, GALNEVIKSurgicalVisitCollection visitFHAs) 
    {
        LineNumber = 0;
        this.InterchangeMessages = interchangeMessages;
        VisitFHAs = visitFHAs;
    }
    private int LineNumber { get; set; }
    private IInterchangeMessages InterchangeMessages { get; set; }
    public GALNEVIKSurgicalVisitCollection VisitFHAs { get; }

    public override IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission)
    {
        // Counts calls on this instance from 0, so the first line reported is 1, independent of
        // the transmission's own line number.
        LineNumber++;
        IInterchangeResult result = new InterchangeResult( 0, 0 );
        
        if (  layout == Layout.Empty )
        {
            InterchangeMessages.LogError( $"Could not import: layout not set on line: {LineNumber}", 0, "", LineNumber, eModuleID.None, 0, 0 ,0 );
            return result;
        }
        if (layout.IsLayoutNotFound)
        {
            InterchangeMessages.LogError($"Could not import (layout not found) on line: {LineNumber}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0, 0);
            return result;
        }

        if ( !layout.IsCustomBI_GALNEVIK_Surg )
        {
            InterchangeMessages.LogError( $"Could not import (incorrect layout) on line: {LineNumber}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0 ,0 );
            return result;
        }
        GALNEVIKSurgicalVisit visit = VisitFHAs.Include( new GALNEVIKSurgicalVisit( InterchangeMessages.BatchID, layout.VisitLayout, transmission ));
        // Only the result of Include is used from here on, so episodes go onto the visit it
        // returns.
        if (visit == null)
        {
            InterchangeMessages.LogError("[SURG] Could not import (no matching record returned) on line: " +
                                         $"{LineNumber} {ErrorMessageManager.KeyFieldDetails( transmission, layout.VisitLayout)}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0, 0);

            return result;
        }

        // Records flagged by CoderSaved get no new episode.
        if (CoderSaved( visit.RecordID ))
        {
            InterchangeMessages.LogError( "[SURG] Could not import (saved by coder) on line: " +
                                          $"{LineNumber} {ErrorMessageManager.KeyFieldDetails( transmission, layout.VisitLayout )}", layout.LayoutId, transmission.ToString(), LineNumber, eModuleID.None, 0, 0 ,0 );
            return result;
        }
        
        visit.SurgicalEpisodeFHAs.Include( new cSurgicalEpisodeGALNEVIK( layout.VisitLayout, transmission ));
        return result;

    }
}
