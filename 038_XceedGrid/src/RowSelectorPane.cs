/*
 * Defines a row selector pane, a group margin whose settings are kept in the base element's keyed
 * property store rather than in fields. The six image-index properties, AllowRowResize,
 * HotTracking and ImageList share one scheme. The getter returns the stored value, or else a
 * virtual default. The setter ignores a repeat, stores the value, invalidates and raises a change
 * event, and a Reset method removes the stored value. AllowRowResize does not invalidate, and
 * HotTracking raises no event and can take an ambient value. Painting defers to the base class
 * when the UI style is overridden and otherwise draws through Theme, and CreateInstance clones the
 * pane for a new parent group.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using Xceed.Utils;
using Xceed.Grid.Editors ;

namespace Xceed.Grid
{
	/// <summary>
	/// Reports no borders and a non-ambient Control back color; every image index, flag and image
	/// list it exposes resolves through the same store lookup.
	/// </summary>
	public class RowSelectorPane : GroupMargin
	{
		/// <summary>
		/// Starts with nothing stored, so each getter falls back to its default: image indexes -2,
		/// AllowRowResize and HotTracking true, ImageList null.
		/// </summary>
		public RowSelectorPane()
		{
		}

		/// <summary>
		/// Used by CreateInstance; the template and new parent group go straight to the base
		/// constructor, and this class adds no copying of its own.
		/// </summary>
		protected RowSelectorPane( RowSelectorPane template, GroupBase parentGroup ) : base( template, parentGroup )
		{
		}

		#region CurrentImageIndex Public Property


		/// <summary>
		/// Each key is a distinct object, so entries in the property store and in the handler store
		/// are told apart by reference identity.
		/// </summary>
		private static readonly object CurrentImageIndexPropertyKey = new object();
		private static readonly object CurrentImageIndexChangedEventKey = new object();

		[Description( "The index of the image to use to represent the current row." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int CurrentImageIndex
		{
			get
			{
				// GetPropertyValue yields PropertyNotSetObject for an absent key, which is how an
				// unset index is told apart from any stored int.
				object cachedValue = this.GetPropertyValue( CurrentImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultCurrentImageIndex;
			}
			set
			{
				// int.MinValue matches the AmbientValue attribute and acts as "no value": it
				// clears the entry instead of being stored, so the getter then returns
				// DefaultCurrentImageIndex.
				if( value == int.MinValue )
				{
					this.ResetCurrentImageIndex();
					return;
				}

				// A repeat of the stored value returns without invalidating or notifying. The
				// check requires a defined key: with nothing stored, assigning -2 (equal to the
				// default) still stores it and raises the event, and a second -2 then stops here.
				if( this.IsPropertyDefined( CurrentImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( CurrentImageIndexPropertyKey ) ) )
					return;

				// Store first, then invalidate, then notify, so handlers that read
				// CurrentImageIndex already see the new value.
				this.SetPropertyValue( CurrentImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnCurrentImageIndexChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Fallback while nothing is stored; a subclass can override it to change the unset value
		/// without touching the store.
		/// </summary>
		protected virtual int DefaultCurrentImageIndex
		{
			get
			{
				return -2;
			}
		}

		/// <summary>
		/// With nothing stored this does nothing, so a second reset raises no event; otherwise it
		/// removes the entry, invalidates and notifies, after which the getter yields the default.
		/// </summary>
		public void ResetCurrentImageIndex()
		{
			if( this.IsPropertyDefined( CurrentImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( CurrentImageIndexPropertyKey );
				this.Invalidate();
				this.OnCurrentImageIndexChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Found by the designer through the ShouldSerialize naming convention; only explicitly set
		/// values are persisted, including a set value equal to the default.
		/// </summary>
		private bool ShouldSerializeCurrentImageIndex()
		{
			return this.IsPropertyDefined( CurrentImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the CurrentImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler CurrentImageIndexChanged
		{
			// Handlers are kept in the base element's keyed handler store under this key instead
			// of in a delegate field.
			add
			{
				this.AddHandler( RowSelectorPane.CurrentImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.CurrentImageIndexChangedEventKey, value );
			}
		}

		/// <summary>
		/// An override that skips the base call suppresses the event for every path, including the
		/// setter and ResetCurrentImageIndex.
		/// </summary>
		protected virtual void OnCurrentImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.CurrentImageIndexChangedEventKey, e );
		}

		#endregion CurrentImageIndex Public Property


		#region DefaultImageIndex Public Property
		/// <summary>
		/// Keys for DefaultImageIndex, which follows the same store, sentinel and notify scheme as
		/// CurrentImageIndex.
		/// </summary>
		private static readonly object DefaultImageIndexPropertyKey = new object();
		private static readonly object DefaultImageIndexChangedEventKey = new object();

		[Description( "The index of the image to use by default." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int DefaultImageIndex
		{
			get
			{
				object cachedValue = this.GetPropertyValue( DefaultImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultDefaultImageIndex;
			}
			set
			{
				// int.MinValue resets rather than stores, so afterwards the getter falls back to
				// DefaultDefaultImageIndex.
				if( value == int.MinValue )
				{
					this.ResetDefaultImageIndex();
					return;
				}

				// Skips the write and the event only when the key is defined and holds the same
				// int.
				if( this.IsPropertyDefined( DefaultImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( DefaultImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( DefaultImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnDefaultImageIndexChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Every image-index fallback in this class is -2.
		/// </summary>
		protected virtual int DefaultDefaultImageIndex
		{
			get
			{
				return -2;
			}
		}

		/// <summary>
		/// Same guard as the other resets: no stored entry means no invalidation and no event.
		/// </summary>
		public void ResetDefaultImageIndex()
		{
			if( this.IsPropertyDefined( DefaultImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( DefaultImageIndexPropertyKey );
				this.Invalidate();
				this.OnDefaultImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeDefaultImageIndex()
		{
			return this.IsPropertyDefined( DefaultImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the DefaultImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler DefaultImageIndexChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.DefaultImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.DefaultImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnDefaultImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.DefaultImageIndexChangedEventKey, e );
		}

		#endregion DefaultImageIndex Public Property


		#region EditImageIndex Public Property


		/// <summary>
		/// Keys for EditImageIndex, kept and notified like the other image indexes.
		/// </summary>
		private static readonly object EditImageIndexPropertyKey = new object();
		private static readonly object EditImageIndexChangedEventKey = new object();

		[Description( "The index of the image to use to represent the row being edited." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int EditImageIndex
		{
			get
			{
				object cachedValue = this.GetPropertyValue( EditImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultEditImageIndex;
			}
			set
			{
				if( value == int.MinValue )
				{
					this.ResetEditImageIndex();
					return;
				}

				// value.Equals on the boxed stored object is true only when that object is an int
				// with the same value.
				if( this.IsPropertyDefined( EditImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( EditImageIndexPropertyKey ) ) )
					return;

				// Writing marks the key defined, so ShouldSerializeEditImageIndex returns true
				// from here until a reset.
				this.SetPropertyValue( EditImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnEditImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int DefaultEditImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetEditImageIndex()
		{
			if( this.IsPropertyDefined( EditImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( EditImageIndexPropertyKey );
				this.Invalidate();
				this.OnEditImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeEditImageIndex()
		{
			return this.IsPropertyDefined( EditImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the EditImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler EditImageIndexChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.EditImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.EditImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnEditImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.EditImageIndexChangedEventKey, e );
		}

		#endregion EditImageIndex Public Property

		#region SelectedImageIndex Public Property


		/// <summary>
		/// Keys for SelectedImageIndex, same scheme as the other image indexes.
		/// </summary>
		private static readonly object SelectedImageIndexPropertyKey = new object();
		private static readonly object SelectedImageIndexChangedEventKey = new object();

		[Description( "Gets or sets the index of the image displayed when a Row is selected." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int SelectedImageIndex
		{
			get
			{
				object cachedValue = this.GetPropertyValue( SelectedImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultSelectedImageIndex;
			}
			set
			{
				// int.MinValue is never stored; it routes to ResetSelectedImageIndex.
				if( value == int.MinValue )
				{
					this.ResetSelectedImageIndex();
					return;
				}

				if( this.IsPropertyDefined( SelectedImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( SelectedImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( SelectedImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnSelectedImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int DefaultSelectedImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetSelectedImageIndex()
		{
			if( this.IsPropertyDefined( SelectedImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( SelectedImageIndexPropertyKey );
				this.Invalidate();
				// Raised after the entry is removed, so handlers read the default -2.
				this.OnSelectedImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSelectedImageIndex()
		{
			return this.IsPropertyDefined( SelectedImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the SelectedImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler SelectedImageIndexChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.SelectedImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.SelectedImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnSelectedImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.SelectedImageIndexChangedEventKey, e );
		}

		#endregion SelectedImageIndex Public Property


		#region ErrorImageIndex Public Property


		/// <summary>
		/// Keys for ErrorImageIndex, same scheme as the other image indexes.
		/// </summary>
		private static readonly object ErrorImageIndexPropertyKey = new object();
		private static readonly object ErrorImageIndexChangedEventKey = new object();

		[Description( "Gets or sets the index of the image displayed when a row contains an error." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int ErrorImageIndex
		{
			get
			{
				object cachedValue = this.GetPropertyValue( ErrorImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultErrorImageIndex;
			}
			set
			{
				if( value == int.MinValue )
				{
					this.ResetErrorImageIndex();
					return;
				}

				// Repeat assignments are absorbed here, so ErrorImageIndexChanged fires only on a
				// real change or the first explicit set.
				if( this.IsPropertyDefined( ErrorImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( ErrorImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( ErrorImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnErrorImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int DefaultErrorImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetErrorImageIndex()
		{
			if( this.IsPropertyDefined( ErrorImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( ErrorImageIndexPropertyKey );
				this.Invalidate();
				this.OnErrorImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeErrorImageIndex()
		{
			return this.IsPropertyDefined( ErrorImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the ErrorImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler ErrorImageIndexChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.ErrorImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.ErrorImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnErrorImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.ErrorImageIndexChangedEventKey, e );
		}

		#endregion ErrorImageIndex Public Property


		#region InsertImageIndex Public Property

		/// <summary>
		/// Keys for InsertImageIndex, same scheme as the other image indexes.
		/// </summary>
		private static readonly object InsertImageIndexPropertyKey = new object();
		private static readonly object InsertImageIndexChangedEventKey = new object();

		[Description( "The index of the image to use to represent the insertion row." )]
		[Category( "Appearance" )]
		[AmbientValue( int.MinValue )]
		[Localizable( true )]
		[TypeConverterAttribute( "Xceed.Grid.Design.RowSelectorPaneImageIndexConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[EditorAttribute( "System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
		public int InsertImageIndex
		{
			get
			{
				object cachedValue = this.GetPropertyValue( InsertImageIndexPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( int )cachedValue;

				return this.DefaultInsertImageIndex;
			}
			set
			{
				if( value == int.MinValue )
				{
					this.ResetInsertImageIndex();
					return;
				}

				// Same duplicate check; assigning the default -2 to an unset pane still counts as
				// a change.
				if( this.IsPropertyDefined( InsertImageIndexPropertyKey ) && value.Equals( this.GetPropertyValue( InsertImageIndexPropertyKey ) ) )
					return;

				this.SetPropertyValue( InsertImageIndexPropertyKey, value );
				this.Invalidate();
				this.OnInsertImageIndexChanged( EventArgs.Empty );
			}
		}

		protected virtual int DefaultInsertImageIndex
		{
			get
			{
				return -2;
			}
		}

		public void ResetInsertImageIndex()
		{
			if( this.IsPropertyDefined( InsertImageIndexPropertyKey ) )
			{
				this.RemovePropertyValue( InsertImageIndexPropertyKey );
				this.Invalidate();
				this.OnInsertImageIndexChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeInsertImageIndex()
		{
			return this.IsPropertyDefined( InsertImageIndexPropertyKey );
		}

		[Description( "Raised when the value of the InsertImageIndex property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler InsertImageIndexChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.InsertImageIndexChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.InsertImageIndexChangedEventKey, value );
			}
		}

		protected virtual void OnInsertImageIndexChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.InsertImageIndexChangedEventKey, e );
		}

		#endregion InsertImageIndex Public Property

		#region AllowRowResize Public Property

		/// <summary>
		/// Keys for AllowRowResize; unlike the image indexes it has no int.MinValue sentinel, so
		/// only ResetAllowRowResize clears it.
		/// </summary>
		private static readonly object AllowRowResizePropertyKey = new object();
		private static readonly object AllowRowResizeChangedEventKey = new object();

		[Description( "Indicates if the rows can be resized using the row selectors." )]
		[Category( "Behavior" )]
		public bool AllowRowResize
		{
			get
			{
				object cachedValue = this.GetPropertyValue( AllowRowResizePropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( bool )cachedValue;

				return this.DefaultAllowRowResize;
			}
			set
			{
				// Equal stored bool means nothing is written and no event is raised.
				if( this.IsPropertyDefined( AllowRowResizePropertyKey ) && value.Equals( this.GetPropertyValue( AllowRowResizePropertyKey ) ) )
					return;

				// Stores and notifies without calling Invalidate.
				this.SetPropertyValue( AllowRowResizePropertyKey, value );
				this.OnAllowRowResizeChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// An unset pane reports true.
		/// </summary>
		protected virtual bool DefaultAllowRowResize
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Removes the entry and notifies only if one existed; like the setter, it does not
		/// invalidate.
		/// </summary>
		public void ResetAllowRowResize()
		{
			if( this.IsPropertyDefined( AllowRowResizePropertyKey ) )
			{
				this.RemovePropertyValue( AllowRowResizePropertyKey );
				this.OnAllowRowResizeChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeAllowRowResize()
		{
			return this.IsPropertyDefined( AllowRowResizePropertyKey );
		}

		[Description( "Raised when the value of the AllowRowResize property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler AllowRowResizeChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.AllowRowResizeChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.AllowRowResizeChangedEventKey, value );
			}
		}

		protected virtual void OnAllowRowResizeChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.AllowRowResizeChangedEventKey, e );
		}

		#endregion AllowRowResize Public Property


		#region HotTracking Public Property

		/// <summary>
		/// HotTracking has no change event; setting or resetting it only invalidates.
		/// </summary>
		static private readonly object HotTrackingPropertyKey = new object();

		[Description( "Indicates if hot tracking is enabled for the grid element." )]
		[Category( "Behavior" )]
		public bool HotTracking
		{
			get
			{
				object cachedValue = this.GetPropertyValue( HotTrackingPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( bool )cachedValue;

				// Resolution order is stored value, then ambient value, then default. As shown,
				// IsHotTrackingAmbient is true exactly when nothing is stored and
				// AmbientHotTracking returns DefaultHotTracking, so an unset pane reports true
				// unless a subclass overrides either member.
				if( this.IsHotTrackingAmbient )
					return this.AmbientHotTracking;

				return this.DefaultHotTracking;
			}
			set
			{
				// A repeat of the stored bool returns without invalidating.
				if( this.IsPropertyDefined( HotTrackingPropertyKey ) && value.Equals( this.GetPropertyValue( HotTrackingPropertyKey ) ) )
					return;

				this.SetPropertyValue( HotTrackingPropertyKey, value );
				this.Invalidate();
			}
		}

		/// <summary>
		/// Source used when the property is ambient; overriding it lets the value come from
		/// elsewhere while nothing is stored.
		/// </summary>
		protected virtual bool AmbientHotTracking
		{
			get
			{
				return this.DefaultHotTracking;
			}
		}

		/// <summary>
		/// Hidden from the property grid and from designer serialization; it is derived from
		/// whether HotTracking holds a stored value.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsHotTrackingAmbient
		{
			get
			{
				return !this.IsPropertyDefined( HotTrackingPropertyKey );
			}
		}

		protected virtual bool DefaultHotTracking
		{
			get
			{
				return true;
			}
		}

		public void ResetHotTracking()
		{
			if( this.IsPropertyDefined( HotTrackingPropertyKey ) )
			{
				this.RemovePropertyValue( HotTrackingPropertyKey );
				this.Invalidate();
			}
		}

		private bool ShouldSerializeHotTracking()
		{
			return this.IsPropertyDefined( HotTrackingPropertyKey );
		}
		#endregion

		#region ImageList Public Property

		/// <summary>
		/// Keys for ImageList, whose stored value may legitimately be null.
		/// </summary>
		private static readonly object ImageListPropertyKey = new object();
		private static readonly object ImageListChangedEventKey = new object();

		[Description( "The list of images that will be used by each RowSelector when needed." )]
		[Category( "Appearance" )]
		[RefreshProperties( RefreshProperties.All )]
		public ImageList ImageList
		{
			get
			{
				object cachedValue = this.GetPropertyValue( ImageListPropertyKey );
				if( cachedValue != GridElementBase.PropertyNotSetObject )
					return ( ImageList )cachedValue;

				return this.DefaultImageList;
			}
			set
			{
				// == compares the stored object and the new list by reference, so reassigning the
				// same instance is ignored. Assigning null stores an explicit null, unlike
				// ResetImageList, though the getter returns null either way.
				if( this.IsPropertyDefined( ImageListPropertyKey ) && this.GetPropertyValue( ImageListPropertyKey ) == value )
					return;

				// Raises ImageListChanged after invalidating; RefreshProperties.All on the
				// property makes the designer refresh the whole grid.
				this.SetPropertyValue( ImageListPropertyKey, value );
				this.Invalidate();
				this.OnImageListChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Unset resolves to null; GetDefaultImageList is not consulted here.
		/// </summary>
		protected virtual ImageList DefaultImageList
		{
			get
			{
				return null;
			}
		}

		public void ResetImageList()
		{
			if( this.IsPropertyDefined( ImageListPropertyKey ) )
			{
				this.RemovePropertyValue( ImageListPropertyKey );
				this.Invalidate();
				this.OnImageListChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeImageList()
		{
			return this.IsPropertyDefined( ImageListPropertyKey );
		}

		[Description( "Raised when the value of the ImageList property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler ImageListChanged
		{
			add
			{
				this.AddHandler( RowSelectorPane.ImageListChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( RowSelectorPane.ImageListChangedEventKey, value );
			}
		}

		protected virtual void OnImageListChanged( EventArgs e )
		{
			this.RaiseEvent( RowSelectorPane.ImageListChangedEventKey, e );
		}

		/// <summary>
		/// Builds a new list from icons embedded in the assembly of RowSelector.RowSelectorType,
		/// adding insertion, edition and current icons in that order, so with all three present
		/// their indexes are 0, 1 and 2. A missing resource is skipped and later icons shift down:
		/// without the insertion icon, edition is 0 and current is 1. Each call returns a fresh
		/// list that the caller owns.
		/// </summary>
		public static ImageList GetDefaultImageList()
		{
			ImageList imageList = new ImageList();

			string resource = string.Empty;

			resource = "Xceed.Grid.Bitmaps.Insertion.ico";

			// GetManifestResourceStream returns null when no resource has that name, which the
			// check below handles by adding nothing.
			using( Stream stream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( resource ) )
			{
				// Copying into a new Bitmap gives an image that no longer needs the stream, which
				// the using block disposes; an image from Image.FromStream needs its stream kept
				// open.
				if( stream != null )
					imageList.Images.Add( new Bitmap( Image.FromStream( stream ) ) );
			}

			resource = "Xceed.Grid.Bitmaps.Edition.ico";

			using( Stream stream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( resource ) )
			{
				if( stream != null )
					imageList.Images.Add( new Bitmap( Image.FromStream( stream ) ) );
			}

			resource = "Xceed.Grid.Bitmaps.Current.ico";

			using( Stream stream = RowSelector.RowSelectorType.Assembly.GetManifestResourceStream( resource ) )
			{
				if( stream != null )
					imageList.Images.Add( new Bitmap( Image.FromStream( stream ) ) );
			}

			return imageList;
		}
		#endregion

		#region Borders Public Property

		/// <summary>
		/// Always Borders.Empty, with no setter in this override, whatever the base would otherwise
		/// report.
		/// </summary>
		public override Borders Borders
		{
			get
			{
				return Xceed.Grid.Borders.Empty;
			}
		}
		#endregion Borders Public Property

		#region Protected Methods

		/// <summary>
		/// Fallback back color for the pane, the system Control color.
		/// </summary>
		protected override Color DefaultBackColor
		{
			get
			{
				return SystemColors.Control;
			}
		}

		/// <summary>
		/// Builds the pane for a given parent group with this pane as the template.
		/// </summary>
		protected internal override GroupMargin CreateInstance( GroupBase parentGroup )
		{
			return new RowSelectorPane( this, parentGroup );
		}

		/// <summary>
		/// Fixed at false, so the back color is never reported as ambient.
		/// </summary>
		public override bool IsBackColorAmbient
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// With OverrideUIStyle set the base fill runs and the theme is skipped; otherwise only the
		/// theme paints a row-header pane over the display rectangle with the display style's fore
		/// and back colors.
		/// </summary>
		protected internal override void PaintBackground( GridPaintEventArgs e )
		{
			if( this.OverrideUIStyle )
			{
				//This is needed to fill the Margin with the correct background color when UIStyle is off.  
				base.PaintBackground( e );

				return;
			}

			Theme.PaintRowHeaderPane(
				e.Graphics,
				e.DisplayRectangle,
				e.DisplayVisualStyle.ForeColor,
				e.DisplayVisualStyle.BackColor,
				1d );
		}

		/// <summary>
		/// When the display style does not override the UI style, nothing is drawn for the hot
		/// state here.
		/// </summary>
		protected internal override void PaintHotState( GridPaintEventArgs e )
		{
			//Base.PaintHotState will take care of the UIStyle.
			if( e.DisplayVisualStyle.OverrideUIStyle )
				base.PaintHotState( e );
		}
		#endregion

		#region Internal Properties

		/// <summary>
		/// Key for the row chosen for resizing; it has no event, serialization method or
		/// invalidation.
		/// </summary>
		private static readonly object RowToResizePropertyKey = new object();

		/// <summary>
		/// A null value is never stored: setting null removes the entry, and the getter returns
		/// null when no entry exists.
		/// </summary>
		internal Row RowToResize
		{
			get
			{
				if( this.IsPropertyDefined( RowSelectorPane.RowToResizePropertyKey ) )
					return ( Row )this.GetPropertyValue( RowSelectorPane.RowToResizePropertyKey );
				return null;
			}
			set
			{
				if( value == null )
				{
					this.RemovePropertyValue( RowSelectorPane.RowToResizePropertyKey );
				}
				else
				{
					this.SetPropertyValue( RowSelectorPane.RowToResizePropertyKey, value );
				}
			}
		}
		#endregion
	}

}
