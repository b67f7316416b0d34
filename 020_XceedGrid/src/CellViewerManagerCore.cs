/*
 * Maps a cell's data type to a default viewer, either by building the viewer instance or by
 * returning the viewer type that would be built. Each of the four mapping methods first unwraps
 * Nullable<T>, so int? and int get the same answer. Each then tests the type in a fixed order and
 * returns null when nothing matches. CreateDefaultICellViewerManager pairs with
 * GetDefaultIViewerManagerType, and CreateDefaultCellViewerManager pairs with
 * GetDefaultViewerManagerType; each pair must keep the same branches, or a reported type would
 * disagree with the instance that gets created.
 */
using System;

using Xceed.Utils;
using Xceed.Editors;

namespace Xceed.Grid
{
	class CellViewerManagerCore
	{
		#region CONSTANTS

		/// <summary>
		/// Key the viewer dictionaries use in place of a null Type, because a Hashtable throws on a
		/// null key; NullClass has no members, so this key is matched by type identity alone.
		/// </summary>
		internal static readonly System.Type NullType = typeof( NullClass );
		internal static readonly System.Type ImageType = typeof( System.Drawing.Image );
		/// <summary>
		/// Byte arrays count as image data only in CreateDefaultCellViewerManager and
		/// GetDefaultViewerManagerType; the editor-based pair ignores them.
		/// </summary>
		internal static readonly System.Type ByteArrayType = typeof( byte[] );
		internal static readonly System.Type GridImageBoxType = typeof( Xceed.Grid.Editors.GridImageBox );
		internal static readonly System.Type GridCheckBoxType = typeof( Xceed.Grid.Editors.GridCheckBox );
		internal static readonly System.Type GridDateTimePickerType = typeof( Xceed.Grid.Editors.GridDateTimePicker );

		#endregion CONSTANTS

		#region Internal static methods

		/// <summary>
		/// Asks the grid when one is given; with a null grid the answer comes from the static
		/// setting on Licenser instead.
		/// </summary>
		internal static bool SupportsCellViewerManager( GridControl gridControl )
		{
			if( gridControl != null )
				return gridControl.AllowCellViewerManager;

			return Xceed.Grid.Licenser.AllowCellViewerManager;
		}

		/// <summary>
		/// Builds an editor-backed viewer: Boolean gets a GridCheckBox, any type assignable to
		/// Image (such as Bitmap) gets a GridImageBox, and every other type returns null. Example:
		/// typeof(bool?) unwraps to bool and yields a check-box viewer.
		/// </summary>
		internal static Xceed.Grid.Viewers.CellViewerManager CreateDefaultICellViewerManager( System.Type type )
		{
			Xceed.Grid.Viewers.CellViewerManager viewerManager = null;
			System.Type typeCore = null;

			// Nullable.GetUnderlyingType returns null for a type that is not Nullable<T>, so type
			// is replaced only in the nullable case.
			if( type != null )
				typeCore = System.Nullable.GetUnderlyingType( type );

			if( typeCore != null )
				type = typeCore;

			if( type == Xceed.Utils.SystemTypes.BooleanType )
			{
				Xceed.Grid.Editors.GridCheckBox editor = new Xceed.Grid.Editors.GridCheckBox();
				// The check box is given its own fresh BindingContext before it is wrapped in the
				// viewer manager.
				editor.BindingContext = new System.Windows.Forms.BindingContext();
				viewerManager = new Xceed.Grid.Viewers.CellViewerManager( editor );
			}
			else if( ImageType.IsAssignableFrom( type ) )
			{
				Xceed.Grid.Editors.GridImageBox editor = new Xceed.Grid.Editors.GridImageBox();
				viewerManager = new Xceed.Grid.Viewers.CellViewerManager( editor );
			}

			return viewerManager;
		}

		/// <summary>
		/// Chooses a viewer class: Boolean gives CheckBoxViewer, DateTime gives DateViewer, any of
		/// the eleven listed numeric types gives NumericViewer, and Image or byte[] gives
		/// ImageViewer. Example: typeof(decimal?) unwraps to Decimal and gets a NumericViewer.
		/// </summary>
		internal static Xceed.Grid.Viewers.CellViewerManager CreateDefaultCellViewerManager( System.Type type, GridControl gridControl )
		{
			Xceed.Grid.Viewers.CellViewerManager viewerManager = null;
			System.Type typeCore = null;

			if( type != null )
				typeCore = System.Nullable.GetUnderlyingType( type );

			if( typeCore != null )
				type = typeCore;

			if( type == Xceed.Utils.SystemTypes.BooleanType )
			{
				viewerManager = new Xceed.Grid.Viewers.CheckBoxViewer();
			}
			else if( type == Xceed.Utils.SystemTypes.DateTimeType )
			{
				viewerManager = new Xceed.Grid.Viewers.DateViewer();
			}
			else if( ( type == Xceed.Utils.SystemTypes.ByteType ) ||
				( type == Xceed.Utils.SystemTypes.DecimalType ) ||
				( type == Xceed.Utils.SystemTypes.DoubleType ) ||
				( type == Xceed.Utils.SystemTypes.Int16Type ) ||
				( type == Xceed.Utils.SystemTypes.Int32Type ) ||
				( type == Xceed.Utils.SystemTypes.Int64Type ) ||
				( type == Xceed.Utils.SystemTypes.SByteType ) ||
				( type == Xceed.Utils.SystemTypes.SingleType ) ||
				( type == Xceed.Utils.SystemTypes.UInt16Type ) ||
				( type == Xceed.Utils.SystemTypes.UInt32Type ) ||
				( type == Xceed.Utils.SystemTypes.UInt64Type ) )
			{
				viewerManager = new Xceed.Grid.Viewers.NumericViewer();
			}
			else if( ImageType.IsAssignableFrom( type ) || ( type == ByteArrayType ) )
			{
				viewerManager = new Xceed.Grid.Viewers.ImageViewer();
			}

			return viewerManager;
		}

		/// <summary>
		/// Returns the editor type that CreateDefaultICellViewerManager would wrap for the same
		/// input, without creating a control.
		/// </summary>
		internal static System.Type GetDefaultIViewerManagerType( System.Type type )
		{
			System.Type viewerType = null;
			System.Type typeCore = null;

			if( type != null )
				typeCore = System.Nullable.GetUnderlyingType( type );

			if( typeCore != null )
				type = typeCore;

			if( type == Xceed.Utils.SystemTypes.BooleanType )
			{
				viewerType = GridCheckBoxType;
			}
			else if( ImageType.IsAssignableFrom( type ) )
			{
				viewerType = GridImageBoxType;
			}

			return viewerType;
		}

		/// <summary>
		/// Type-only counterpart of CreateDefaultCellViewerManager; each branch returns the static
		/// type field of the viewer class that method instantiates.
		/// </summary>
		internal static System.Type GetDefaultViewerManagerType( System.Type type )
		{
			System.Type viewerType = null;
			System.Type typeCore = null;

			if( type != null )
				typeCore = System.Nullable.GetUnderlyingType( type );

			if( typeCore != null )
				type = typeCore;

			if( type == Xceed.Utils.SystemTypes.BooleanType )
			{
				viewerType = Xceed.Grid.Viewers.CheckBoxViewer.CheckBoxViewerType;
			}
			else if( type == Xceed.Utils.SystemTypes.DateTimeType )
			{
				viewerType = Xceed.Grid.Viewers.DateViewer.DateViewerType;
			}
			else if( ( type == Xceed.Utils.SystemTypes.ByteType ) ||
				( type == Xceed.Utils.SystemTypes.DecimalType ) ||
				( type == Xceed.Utils.SystemTypes.DoubleType ) ||
				( type == Xceed.Utils.SystemTypes.Int16Type ) ||
				( type == Xceed.Utils.SystemTypes.Int32Type ) ||
				( type == Xceed.Utils.SystemTypes.Int64Type ) ||
				( type == Xceed.Utils.SystemTypes.SByteType ) ||
				( type == Xceed.Utils.SystemTypes.SingleType ) ||
				( type == Xceed.Utils.SystemTypes.UInt16Type ) ||
				( type == Xceed.Utils.SystemTypes.UInt32Type ) ||
				( type == Xceed.Utils.SystemTypes.UInt64Type ) )
			{
				viewerType = Xceed.Grid.Viewers.NumericViewer.NumericViewerType;
			}
			else if( ImageType.IsAssignableFrom( type ) || ( type == ByteArrayType ) )
			{
				viewerType = Xceed.Grid.Viewers.ImageViewer.ImageViewerType;
			}

			return viewerType;
		}

		#endregion Internal static methods

		#region Private and internal classes

		internal class NullClass
		{
		}

		#endregion Private and internal classes
	}
}
