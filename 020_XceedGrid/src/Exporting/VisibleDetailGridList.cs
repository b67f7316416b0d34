/*
 * ArrayList whose indexer reads elements as DetailGrid, giving null for any element of another
 * type, and sets only DetailGrid values.
 */
using System.Collections;
using System.Windows;
using System.Xml.Serialization;
using Xceed.Grid.Exporting;

namespace Xceed.Grid.Exporting
{
	internal class VisibleDetailGridList:System.Collections.ArrayList
	{
		public VisibleDetailGridList()
		{
		}

		public new DetailGrid this[ int index ]
		{
			get
			{
				return base[ index ] as DetailGrid;
			}
			set
			{
				base[ index ] = value;
			}
		}
	}
}
