namespace Xceed.SmartUI.Controls.OptionList
{
    using System;
    using System.ComponentModel;
    using Xceed.SmartUI;

    /// <summary>
    /// Option list node built on the tree view node; its children may be plain, checkbox or
    /// radio-button nodes.
    /// </summary>
    [DescriptionAttribute( "Represents a SmartItem designed to be used as a node for the SmartOptionList SmartControl." )]
	public class Node : Xceed.SmartUI.Controls.TreeView.Node
	{
		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Node"/> class.
        /// </summary>
		public Node()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Node"/> class with the specified text.
        /// </summary>
        /// <param name="text">The text of this <see cref="Node"/>.</param>
        public Node( string text )
            : base( text )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Node"/> class with the specified image index.
        /// </summary>
        /// <param name="imageIndex">The index of the image from the provided image list.</param>
        public Node( int imageIndex )
            : base( imageIndex )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Node"/> class with the specified text and image index.
        /// </summary>
        /// <param name="text">The text of this <see cref="Node"/>.</param>
        /// <param name="imageIndex">The index of the image from the provided image list.</param>
        public Node( string text, int imageIndex )
            : base( text, imageIndex )
        {
        }

		#endregion

        protected override Type[] PreferredSmartItemTypes
		{
			get
			{
				// A new array is built on every read, so changing a returned array does not affect
				// later reads.
				Type[] buttonNodeTypes = new Type[]
					{
						typeof( Node ),
						typeof( CheckBoxNode ),
						typeof( RadioButtonNode )
					};

				return buttonNodeTypes;
			}
		}

		protected override Type[] ExcludedSmartItemTypes
		{
			get
			{
				// Null, not an empty array: no child types are listed as excluded.
				return( null );
			}
		}
	}
}
