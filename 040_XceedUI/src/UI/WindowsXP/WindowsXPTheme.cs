/*
 * Declares, for the Windows XP theme, one holder class per themed element and a helper that loads
 * a compiled resources file. Each holder is a set of public IPaintable fields keyed by visual
 * state, such as Idle, Hot, Down or Disabled. The holders contain no logic, and every field is
 * null until something assigns it. One element may have separate holders for the whole button, its
 * glyph and its background. GetResourceSetFromFile opens the file, wraps it in a ResourceSet and
 * rejects it unless a validation key resolves.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Xceed.UI.Skins;
using Xceed.Utils.Drawing;
using Xceed.Utils.Exceptions;

namespace Xceed.UI.WindowsXP
{
  public partial class WindowsXPTheme : Theme
  {
    /// <summary>
    /// Besides the usual interaction states, this holder has Accept, an entry no other holder here
    /// carries.
    /// </summary>
    internal class ButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
      public IPaintable Accept;
    }

    /// <summary>
    /// Caption, close, help and both chevron parts each come as three holders: button, glyph and
    /// button background. All their glyph holders lack Focused. Their background holders lack it
    /// too, except CaptionButtonBackgroundStates, which keeps it.
    /// </summary>
    internal class CaptionButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class CaptionGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class CaptionButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class CloseButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class CloseGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class CloseButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    /// <summary>
    /// Entries combine check value with interaction. Checked and Mixed each have their own
    /// Disabled, Down and Hot entries, while the unchecked case uses the bare names, giving twelve
    /// entries in all.
    /// </summary>
    internal class CheckBoxStates
    {
      public IPaintable Idle;
      public IPaintable Checked;
      public IPaintable CheckedDisabled;
      public IPaintable CheckedDown;
      public IPaintable CheckedHot;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Mixed;
      public IPaintable MixedDisabled;
      public IPaintable MixedDown;
      public IPaintable MixedHot;
      public IPaintable Hot;
    }

    /// <summary>
    /// The flat and popup holders add nothing; they are distinct types carrying the same twelve
    /// entries.
    /// </summary>
    internal class CheckBoxFlatStates : CheckBoxStates
    {
    }

    internal class CheckBoxPopupStates : CheckBoxStates
    {
    }

    internal class HorizontalChevronButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class HorizontalChevronGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class HorizontalChevronButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class VerticalChevronButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class VerticalChevronGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class VerticalChevronButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ColumnHeaderPaneStates
    {
      public IPaintable Idle;
    }

    /// <summary>
    /// Besides Idle, Down and Hot, entries are chosen by position: First, Last, Alone and
    /// LastAlone.
    /// </summary>
    internal class ColumnHeaderBordersStates
    {
      public IPaintable Idle;
      public IPaintable Down;
      public IPaintable First;
      public IPaintable Last;
      public IPaintable Alone;
      public IPaintable Hot;
      public IPaintable LastAlone;
    }

    /// <summary>
    /// Holds exactly two entries, one for each sort direction.
    /// </summary>
    internal class ColumnHeaderSortingGlyphStates
    {
      public IPaintable SortAscending;
      public IPaintable SortDescending;
    }

    /// <summary>
    /// The combo box borders have only Idle and Disabled. Its button, button background and glyph
    /// holders each carry four states and no Focused entry.
    /// </summary>
    internal class ComboBoxBordersStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
    }

    internal class ComboBoxButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ComboBoxButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ComboBoxGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ExplorerTaskPaneBackgroundStates
    {
      public IPaintable Idle;
    }

    internal class GroupBoxStates
    {
      public IPaintable Idle;
    }

    /// <summary>
    /// GroupStates and TreeStates hold only the idle collapse and expand images; NormalGroupStates
    /// and SpecialGroupStates add a Hot variant of each.
    /// </summary>
    internal class GroupStates
    {
      public IPaintable CollapseIdle;
      public IPaintable ExpandIdle;
    }

    internal class HelpButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
    }

    internal class HelpGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class HelpButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class NormalGroupStates
    {
      public IPaintable CollapseIdle;
      public IPaintable CollapseHot;
      public IPaintable ExpandIdle;
      public IPaintable ExpandHot;
    }


    /// <summary>
    /// Has the same position entries as the column header borders plus Disabled, and the LastAlone
    /// position gets its own Hot and Down variants.
    /// </summary>
    internal class RowHeaderBordersStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable First;
      public IPaintable Last;
      public IPaintable Alone;
      public IPaintable Hot;
      public IPaintable LastAlone;

      //Special clamp on the AddNewRow
      public IPaintable LastAloneHot;
      public IPaintable LastAloneDown;
    }

    internal class RowHeaderPaneStates
    {
      public IPaintable Idle;
    }

    /// <summary>
    /// Entries follow the row's status (Idle, Edit, Insert, Current) rather than mouse interaction.
    /// </summary>
    internal class RowHeaderSelectionGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Edit;
      public IPaintable Insert;
      public IPaintable Current;
    }

    /// <summary>
    /// Same check and interaction entries as CheckBoxStates, minus the four Mixed ones.
    /// </summary>
    internal class RadioButtonStates
    {
      public IPaintable Idle;
      public IPaintable Checked;
      public IPaintable CheckedDisabled;
      public IPaintable CheckedDown;
      public IPaintable CheckedHot;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    /// <summary>
    /// The size box has a single Idle entry.
    /// </summary>
    internal class ScrollBarSizeBoxStates
    {
      public IPaintable Idle;
    }

    /// <summary>
    /// Gripper, shaft and thumb each have separate horizontal and vertical holders with identical
    /// fields. Each arrow direction has its own button, glyph and background holder. All of these
    /// carry Idle, Disabled, Down and Hot and nothing more.
    /// </summary>
    internal class ScrollGripperStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollGripperVerticalStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollShaftStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollShaftVerticalStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollThumbStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollThumbVerticalStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollDownButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollRightButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollLeftButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollUpButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollDownGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollRightGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollLeftGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollUpGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollDownButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollRightButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollLeftButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class ScrollUpButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }


    /// <summary>
    /// The spin holders follow the scroll arrow layout: one button, one glyph and one background
    /// holder per direction, four states each, and no Focused entry.
    /// </summary>
    internal class SpinDownButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinRightButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinLeftButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinUpButtonStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinDownGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinRightGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinLeftGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinUpGlyphStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinDownButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinRightButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinLeftButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    internal class SpinUpButtonBackgroundStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
      public IPaintable Down;
      public IPaintable Hot;
    }

    /// <summary>
    /// Same four collapse and expand entries as NormalGroupStates, kept in a separate type.
    /// </summary>
    internal class SpecialGroupStates
    {
      public IPaintable CollapseIdle;
      public IPaintable CollapseHot;
      public IPaintable ExpandIdle;
      public IPaintable ExpandHot;
    }

    /// <summary>
    /// Text box borders distinguish only Idle and Disabled.
    /// </summary>
    internal class TextBoxBorderStates
    {
      public IPaintable Idle;
      public IPaintable Disabled;
    }

    /// <summary>
    /// This holder has no Disabled entry. Checked and Mixed have Over variants, and the mixed
    /// drop-down case has its own plain, Over and Down entries.
    /// </summary>
    internal class ToolBarButtonStates
    {
      public IPaintable Idle;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Checked;
      public IPaintable CheckedOver;
      public IPaintable Mixed;
      public IPaintable MixedOver;
      public IPaintable MixedDropDown;
      public IPaintable MixedDropDownOver;
      public IPaintable MixedDropDownDown;
    }

    /// <summary>
    /// Only plain interaction states, including Focused and Disabled, with no checked or mixed
    /// entries.
    /// </summary>
    internal class ExplorerToolBarButtonStates
    {
      public IPaintable Idle;
      public IPaintable Down;
      public IPaintable Hot;
      public IPaintable Focused;
      public IPaintable Disabled;
    }

    internal class TreeStates
    {
      public IPaintable CollapseIdle;
      public IPaintable ExpandIdle;
    }

    /// <summary>
    /// The theme's Type, stored once in a static field shared by all instances.
    /// </summary>
    internal static Type WindowsXPThemeType = typeof( WindowsXPTheme );
    /// <summary>
    /// Created once and shared; readonly stops the field from being reassigned after type
    /// initialization.
    /// </summary>
    private static readonly Margins DefaultColumnHeaderFixedSplitter = new Margins( 0, 2, 1, 1 );

    /// <summary>
    /// Opens the file read-only while letting other readers share it, reads it as compiled
    /// resources through a ResourceReader, and returns the ResourceSet built from it once a
    /// validation key has been found.
    /// </summary>
    private static System.Resources.ResourceSet GetResourceSetFromFile( string fileName )
    {
      // A null name is rejected before any file access.
      if( fileName == null )
        throw new ArgumentNullException( "fileName" );

      FileStream fileStream = null;
      ResourceReader resourceReader = null;
      System.Resources.ResourceSet resourceSet = null;

      try
      {
        fileStream = new FileStream( fileName, FileMode.Open, FileAccess.Read, FileShare.Read );
        resourceReader = new ResourceReader( fileStream );
        resourceSet = new System.Resources.ResourceSet( resourceReader );
      }
      catch( Exception ex )
      {
        // Any failure while opening or reading, such as a missing file or a file in another
        // format, closes whichever of the reader and stream was created, reader first since it
        // wraps the stream. The error is rethrown as InvalidOperationException with the original
        // as inner exception.
        if( resourceReader != null )
          resourceReader.Close();
        if( fileStream != null )
          fileStream.Close();

        throw new InvalidOperationException( "The resource file '" + fileName + "' is invalid.", ex );
      }

      // A file that reads correctly still counts as invalid unless it has an entry under
      // ResourceToValidate; the same InvalidOperationException message is used, without an inner
      // exception.
      if( resourceSet.GetObject( WindowsXPTheme.ResourceToValidate ) == null )
        throw new InvalidOperationException( "The resource file '" + fileName + "' is invalid." );

      // The caller receives the set together with the reader and stream it was built on.
      return resourceSet;
    }
  }
}
