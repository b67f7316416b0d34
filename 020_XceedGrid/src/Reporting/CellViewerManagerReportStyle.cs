using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.UI;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Reporting
{
	// Summary:
	//     The style that is applied to a PrintableCellViewerManager in a report.
    public class CellViewerManagerReportStyle
    {
		// Summary:
		//     Gets or sets the alignment of the image in a report.
		[Category("Appearance")]
		[Description("The alignment of the image in the ImageArea when the CellViewerManager is printed in a report.")]
		public ViewerImageAlignment ImageAlignment
		{
			get
			{
				// The cast relies on this key only ever holding a ViewerImageAlignment, which the
				// setter guarantees.
				if ( this.Properties.Contains( ImageAlignmentPropertyKey ) )
					return (ViewerImageAlignment)Properties[ ImageAlignmentPropertyKey ];

				// This default is what the getter returns whenever no value is stored, including
				// after ResetImageAlignment or Reset.
				return ViewerImageAlignment.CellAmbient;
			}
			set
			{
				// A value is stored even when it equals the default, as long as none was stored
				// before. On a fresh instance, setting CellAmbient raises ImageAlignmentChanged
				// although the getter already returned CellAmbient. After that,
				// IsImageAlignmentDefined is true and the value is serialized.
				if ( ( Properties.Contains( ImageAlignmentPropertyKey ) ) && ( (ViewerImageAlignment)Properties[ ImageAlignmentPropertyKey ] == value ) )
					return;

				// The value is stored before the event is raised, so handlers that read
				// ImageAlignment see the new value.
				Properties[ ImageAlignmentPropertyKey ] = value;

				this.OnImageAlignmentChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the ImageAlignment property has been set explicitly.
		[Browsable(false)]
		public bool IsImageAlignmentDefined
		{
			get
			{
				// This reports whether a value is stored, not whether it differs from the default.
				// An explicitly stored default still counts as defined.
				return this.Properties.Contains( ImageAlignmentPropertyKey );
			}
		}

		// Summary:
		//     Resets the ImageAlignment property to its default value.
		public void ResetImageAlignment()
		{
			// The event is raised only when a stored value is actually removed. Resetting a
			// property that was never set does nothing.
			if ( this.Properties.Contains( ImageAlignmentPropertyKey ) )
			{
				this.Properties.Remove( ImageAlignmentPropertyKey );

				this.OnImageAlignmentChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImageAlignment must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImageAlignment()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImageAlignmentDefined;
		}

		// Summary:
		//     Raised when the value of the ImageAlignment property is changed
		[Description( "Raised when the value of the ImageAlignment property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImageAlignmentChanged;

		// Summary:
		//     Raises the ImageAlignmentChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImageAlignmentChanged( EventArgs e )
		{
			// With no subscribers the event field is null, and raising it is skipped.
			if ( this.ImageAlignmentChanged != null )
				this.ImageAlignmentChanged( this, e );
		}

		// Summary:
		//     Gets or sets the area of the page where the image is printed.
		[Category("Appearance")]
		[Description("The area where the CellViewerManager's image is displayed when it is printed in a report.")]
		public ImageArea ImageArea
		{
			get
			{
				// The cast relies on the setter being the only place that writes to this key.
				if ( this.Properties.Contains( ImageAreaPropertyKey ) )
					return (ImageArea)Properties[ ImageAreaPropertyKey ];

				// The default is ImageArea.None until a value is set.
				return ImageArea.None;
			}
			set
			{
				// The comparison uses the enum's value equality, so assigning the same ImageArea
				// twice raises ImageAreaChanged only once.
				if ( ( Properties.Contains( ImageAreaPropertyKey ) ) && ( (ImageArea)Properties[ ImageAreaPropertyKey ] == value ) )
					return;

				Properties[ ImageAreaPropertyKey ] = value;

				this.OnImageAreaChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the ImageArea property has been set explicitly.
		[Browsable(false)]
		public bool IsImageAreaDefined
		{
			get
			{
				// A true result here also makes ShouldSerializeImageArea return true, so the
				// designer persists the value.
				return this.Properties.Contains( ImageAreaPropertyKey );
			}
		}

		// Summary:
		//     Resets the ImageArea property to its default value.
		public void ResetImageArea()
		{
			if ( this.Properties.Contains( ImageAreaPropertyKey ) )
			{
				// The ImageAreaChanged event follows the removal, so handlers already see
				// ImageArea.None.
				this.Properties.Remove( ImageAreaPropertyKey );

				this.OnImageAreaChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImageArea must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImageArea()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImageAreaDefined;
		}

		// Summary:
		//     Raised when the value of the ImageArea property is changed
		[Description( "Raised when the value of the ImageArea property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImageAreaChanged;

		// Summary:
		//     Raises the ImageAreaChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImageAreaChanged( EventArgs e )
		{
			if ( this.ImageAreaChanged != null )
				this.ImageAreaChanged( this, e );
		}

		// Summary:
		//     Gets or sets the padding around the image, in hundredths of an inch.
		[Category("Appearance")]
		[Description("The padding surrounding the CellViewerManager's image, in hundredths of an inch, when it is printed in a report.")]
		public Margins ImagePadding
		{
			get
			{
				// The stored value is unboxed as a Margins copy, so changing the returned struct
				// does not alter the stored padding.
				if ( this.Properties.Contains( ImagePaddingPropertyKey ) )
					return (Margins)Properties[ ImagePaddingPropertyKey ];

				// The default is Margins.Empty, meaning zero padding on all four sides, in
				// hundredths of an inch. For example, Margins(10, 10, 5, 5) would add a tenth of
				// an inch left and right and a twentieth top and bottom.
				return Margins.Empty;
			}
			set
			{
				// Margins compares by value here, so a new Margins with the same four edges counts
				// as unchanged and raises no event.
				if ( ( Properties.Contains( ImagePaddingPropertyKey ) ) && ( (Margins)Properties[ ImagePaddingPropertyKey ] == value ) )
					return;

				Properties[ ImagePaddingPropertyKey ] = value;

				this.OnImagePaddingChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the ImagePadding property has been set explicitly.
		[Browsable(false)]
		public bool IsImagePaddingDefined
		{
			get
			{
				// This is true from the first assignment until ResetImagePadding or Reset.
				return this.Properties.Contains( ImagePaddingPropertyKey );
			}
		}

		// Summary:
		//     Resets the ImagePadding property to its default value.
		public void ResetImagePadding()
		{
			// The stored padding is removed, so the getter falls back to Margins.Empty.
			if ( this.Properties.Contains( ImagePaddingPropertyKey ) )
			{
				this.Properties.Remove( ImagePaddingPropertyKey );

				this.OnImagePaddingChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImagePadding must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImagePadding()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImagePaddingDefined;
		}

		// Summary:
		//     Raised when the value of the ImagePadding property is changed
		[Description( "Raised when the value of the ImagePadding property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImagePaddingChanged;

		// Summary:
		//     Raises the ImagePaddingChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImagePaddingChanged( EventArgs e )
		{
			if ( this.ImagePaddingChanged != null )
				this.ImagePaddingChanged( this, e );
		}

		// Summary:
		//     Gets or sets the size of the image.
		[Category("Appearance")]
		[Description("The size of the CellViewerManager's image when it is printed in a report.")]
		public Size ImageSize
		{
			get
			{
				// The stored value is unboxed as a Size copy, so changing the returned struct
				// leaves the stored size untouched.
				if ( this.Properties.Contains( ImageSizePropertyKey ) )
					return (Size)Properties[ ImageSizePropertyKey ];

				// The default is Size.Empty, a width and height of zero, until a size is stored.
				return Size.Empty;
			}
			set
			{
				// Size compares width and height by value. Storing Size.Empty explicitly on a
				// fresh instance still counts as a change and marks ImageSize as defined.
				if ( ( Properties.Contains( ImageSizePropertyKey ) ) && ( (Size)Properties[ ImageSizePropertyKey ] == value ) )
					return;

				Properties[ ImageSizePropertyKey ] = value;

				this.OnImageSizeChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the ImageSize property has been set explicitly.
		[Browsable(false)]
		public bool IsImageSizeDefined
		{
			get
			{
				// Size.Empty stored explicitly still reports true.
				return this.Properties.Contains( ImageSizePropertyKey );
			}
		}

		// Summary:
		//     Resets the ImageSize property to its default value.
		public void ResetImageSize()
		{
			if ( this.Properties.Contains( ImageSizePropertyKey ) )
			{
				// Handlers run after the removal, so they read Size.Empty.
				this.Properties.Remove( ImageSizePropertyKey );

				this.OnImageSizeChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImageSize must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImageSize()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImageSizeDefined;
		}

		// Summary:
		//     Raised when the value of the ImageSize property is changed
		[Description( "Raised when the value of the ImageSize property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImageSizeChanged;

		// Summary:
		//     Raises the ImageSizeChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImageSizeChanged( EventArgs e )
		{
			if ( this.ImageSizeChanged != null )
				this.ImageSizeChanged( this, e );
		}

		// Summary:
		//     Gets or sets the AutoSize value of the image.
		[Category("Appearance")]
		[Description("Represents how the CellViewerManager's image size will be handled in a report.")]
		public ImageAutoSize ImageAutoSize
		{
			get
			{
				if ( this.Properties.Contains( ImageAutoSizePropertyKey ) )
					return (ImageAutoSize)Properties[ ImageAutoSizePropertyKey ];

				// The default is ImageScreenSize while no value is stored.
				return ImageAutoSize.ImageScreenSize;
			}
			set
			{
				// As with the other properties, the first assignment always stores the value and
				// raises the event, even if it matches the default.
				if ( ( Properties.Contains( ImageAutoSizePropertyKey ) ) && ( (ImageAutoSize)Properties[ ImageAutoSizePropertyKey ] == value ) )
					return;

				Properties[ ImageAutoSizePropertyKey ] = value;

				this.OnImageAutoSizeChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the ImageAutoSize property has been set explicitly.
		[Browsable(false)]
		public bool IsImageAutoSizeDefined
		{
			get
			{
				// This is false again after ResetImageAutoSize removes the key.
				return this.Properties.Contains( ImageAutoSizePropertyKey );
			}
		}

		// Summary:
		//     Resets the ImageAutoSize property to its default value.
		public void ResetImageAutoSize()
		{
			if ( this.Properties.Contains( ImageAutoSizePropertyKey ) )
			{
				// Handlers see ImageScreenSize once this key is gone.
				this.Properties.Remove( ImageAutoSizePropertyKey );

				this.OnImageAutoSizeChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImageAutoSize must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImageAutoSize()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImageAutoSizeDefined;
		}

		// Summary:
		//     Raised when the value of the ImageAutoSize property is changed
		[Description( "Raised when the value of the ImageAutoSize property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImageAutoSizeChanged;

		// Summary:
		//     Raises the ImageAutoSizeChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImageAutoSizeChanged( EventArgs e )
		{
			if ( this.ImageAutoSizeChanged != null )
				this.ImageAutoSizeChanged( this, e );
		}

		// Summary:
		//     Gets or sets how the image is handled in a report.
		[Description("Indicates the style with which the image is displayed when the CellViewerManager is printed in a report.")]
		[Category("Appearance")]
		public ImageStyle ImageStyle
		{
			get
			{
				if ( this.Properties.Contains( ImageStylePropertyKey ) )
					return (ImageStyle)Properties[ ImageStylePropertyKey ];

				// The default is ImageStyle.Align while no value is stored.
				return ImageStyle.Align;
			}
			set
			{
				// A repeated assignment of the current stored style returns early without raising
				// ImageStyleChanged.
				if ( ( Properties.Contains( ImageStylePropertyKey ) ) && ( (ImageStyle)Properties[ ImageStylePropertyKey ] == value ) )
					return;

				Properties[ ImageStylePropertyKey ] = value;

				this.OnImageStyleChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that indicates whether the ImageStyle property has been set explicitly.
		[Browsable(false)]
		public bool IsImageStyleDefined
		{
			get
			{
				// This checks only that a value is present, never the value itself.
				return this.Properties.Contains( ImageStylePropertyKey );
			}
		}

		// Summary:
		//     Resets the ImageStyle property to its default value.
		public void ResetImageStyle()
		{
			if ( this.Properties.Contains( ImageStylePropertyKey ) )
			{
				// Handlers see ImageStyle.Align once this key is gone.
				this.Properties.Remove( ImageStylePropertyKey );

				this.OnImageStyleChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the ImageStyle must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeImageStyle()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsImageStyleDefined;
		}

		// Summary:
		//     Raised when the value of the ImageStyle property is changed
		[Description( "Raised when the value of the ImageStyle property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler ImageStyleChanged;

		// Summary:
		//     Raises the ImageStyleChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnImageStyleChanged( EventArgs e )
		{
			if ( this.ImageStyleChanged != null )
				this.ImageStyleChanged( this, e );
		}

		// Summary:
		//     Gets a value that specifies if the image should preserve its aspect ratio.
		[Description("Indicates if the image should preserve its aspect ratio when the CellViewerManager is printed in a report.")]
		[Category("Appearance")]
		public bool PreserveImageAspectRatio
		{
			get
			{
				if ( this.Properties.Contains( PreserveImageAspectRatioPropertyKey ) )
					return (bool)Properties[ PreserveImageAspectRatioPropertyKey ];

				// Unlike the other settings, this one defaults to true, so an unset instance
				// preserves the aspect ratio. Storing true explicitly on a fresh instance still
				// raises the event and makes the property serialized.
				return true;
			}
			set
			{
				// The stored object is unboxed to bool for comparison, which works because only
				// bool values are ever stored under this key.
				if ( ( Properties.Contains( PreserveImageAspectRatioPropertyKey ) ) && ( (bool)Properties[ PreserveImageAspectRatioPropertyKey ] == value ) )
					return;

				Properties[ PreserveImageAspectRatioPropertyKey ] = value;

				this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the PreserveImageAspectRatio property has been set explicitly.
		[Browsable(false)]
		public bool IsPreserveImageAspectRatioDefined
		{
			get
			{
				// Storing true, which is the default, still makes this true.
				return this.Properties.Contains( PreserveImageAspectRatioPropertyKey );
			}
		}

		// Summary:
		//     Resets the PreserveImageAspectRatio property to its default value.
		public void ResetPreserveImageAspectRatio()
		{
			if ( this.Properties.Contains( PreserveImageAspectRatioPropertyKey ) )
			{
				// Handlers see true once this key is gone.
				this.Properties.Remove( PreserveImageAspectRatioPropertyKey );

				this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the PreserveImageAspectRatio must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializePreserveImageAspectRatio()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsPreserveImageAspectRatioDefined;
		}

		// Summary:
		//     Raised when the value of the PreserveImageAspectRatio property is changed
		[Description( "Raised when the value of the PreserveImageAspectRatio property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler PreserveImageAspectRatioChanged;

		// Summary:
		//     Raises the PreserveImageAspectRatioChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnPreserveImageAspectRatioChanged( EventArgs e )
		{
			if ( this.PreserveImageAspectRatioChanged != null )
				this.PreserveImageAspectRatioChanged( this, e );
		}

		// Summary:
		//     Gets or sets the area around the text.
		[Category("Appearance")]
		[Description("The padding surrounding the CellViewerManager's text, in hundredths of an inch, when it is printed in a report.")]
		public Margins TextPadding
		{
			get
			{
				if ( this.Properties.Contains( TextPaddingPropertyKey ) )
					return (Margins)Properties[ TextPaddingPropertyKey ];

				// TextPadding shares the Margins.Empty default with ImagePadding but is stored
				// under its own key. Setting one never changes the other.
				return Margins.Empty;
			}
			set
			{
				// Margins value equality applies here as well, so re-assigning equal margins
				// raises no TextPaddingChanged.
				if ( ( Properties.Contains( TextPaddingPropertyKey ) ) && ( (Margins)Properties[ TextPaddingPropertyKey ] == value ) )
					return;

				Properties[ TextPaddingPropertyKey ] = value;

				this.OnTextPaddingChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     Gets a value that specifies whether the TextPadding property has been set explicitly.
		[Browsable(false)]
		public bool IsTextPaddingDefined
		{
			get
			{
				// Reset() clears this for every property at once, without raising any event.
				return this.Properties.Contains( TextPaddingPropertyKey );
			}
		}

		// Summary:
		//     Resets the TextPadding property to its default value.
		public void ResetTextPadding()
		{
			if ( this.Properties.Contains( TextPaddingPropertyKey ) )
			{
				// Only this key is removed, and the other stored settings are kept.
				this.Properties.Remove( TextPaddingPropertyKey );

				this.OnTextPaddingChanged( EventArgs.Empty );
			}
		}

		// Summary:
		//     This member supports the .NET Framework infrastructure and is not intended to be used directly from
		//     your code.
		//
		// Returns:
		//     True if the TextPadding must be serialized, false otherwise.
		[Browsable( false )]
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeTextPadding()
		{
			// This member is for the TypeDescriptor, and is not intended for code use.
			return this.IsTextPaddingDefined;
		}

		// Summary:
		//     Raised when the value of the TextPadding property is changed
		[Description( "Raised when the value of the TextPadding property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler TextPaddingChanged;

		// Summary:
		//     Raises the TextPaddingChanged event.
		//
		// Parameters:
		//   e:
		//     An EventArgs that contains the event data.
		protected virtual void OnTextPaddingChanged( EventArgs e )
		{
			if ( this.TextPaddingChanged != null )
				this.TextPaddingChanged( this, e );
		}

		/// <summary>
		/// Resets all properties of an instance of CellViewerManagerReportStyle to their default values.
		/// </summary>
		public void Reset()
		{
			// Discarding the whole table returns every property to its default at once. It raises
			// none of the Changed events, so listeners are not told, unlike the individual Reset
			// methods. The next read of Properties builds a fresh, empty table.
			_properties = null;
		}

		#region Protected Properties

		#region Properties Property

		/// <summary>
		/// Gets the list of properties of the object.
		/// </summary>
		/// <value>A dictionnary of properties.</value>
		protected System.Collections.IDictionary Properties
		{
			get
			{
				// The table is created on first access, including from getters and the
				// Is...Defined checks. An instance that is only read still allocates an empty
				// table.
				if (_properties == null)
				{
					// The table is recreated after Reset() sets the field to null, so callers
					// never see a null dictionary.
					_properties = new LightHashtable();
				}

				// The same table instance is returned until Reset() discards it.
				return _properties;
			}
		}

		#endregion Properties Property
	
		#endregion Protected Properties

		#region Private Fields
		/// <summary>
		/// This stays null until something reads Properties. Every explicitly set value lives here,
		/// keyed by one of the static keys below. An absent key means "use the default".
		/// </summary>
		private LightHashtable _properties;

		/// <summary>
		/// Each key is a distinct object compared by reference, so no two properties can collide in
		/// the table. The keys are static and shared by all instances, while each instance has its
		/// own table.
		/// </summary>
		private static readonly object ImageAlignmentPropertyKey  = new object();
		private static readonly object ImageAreaPropertyKey       = new object();
		private static readonly object ImagePaddingPropertyKey    = new object();
		private static readonly object ImageSizePropertyKey       = new object();
		private static readonly object ImageAutoSizePropertyKey   = new object();
		private static readonly object ImageStylePropertyKey      = new object();
		private static readonly object PreserveImageAspectRatioPropertyKey = new object();
		private static readonly object TextPaddingPropertyKey     = new object();

		#endregion Private Fields
	}//  CellViewerManagerReportStyle
}//Xceed.Grid.Reporting
