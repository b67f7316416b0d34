/*
 * ArrayList whose indexer reads elements as Column, giving null for any element of another type,
 * and sets only Column values.
 */
using System.Collections;
using System.Windows;
using System.Xml.Serialization;
using Xceed.Grid.Exporting;

namespace Xceed.Grid.Exporting
{
	internal class VisibleColumnList:System.Collections.ArrayList
	{
		public VisibleColumnList()
		{
		}

		public new Column this[ int index ]
		{
			get
			{
				return base[ index ] as Column;
			}
			set
			{
				base[ index ] = value;
			}
		}
	}
}
