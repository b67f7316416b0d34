/*
 * ArrayList whose indexer reads elements as DataRow, giving null for any element of another type,
 * and sets only DataRow values.
 */
using System.Collections;
using System.Windows;
using System.Xml.Serialization;
using Xceed.Grid.Exporting;

namespace Xceed.Grid.Exporting
{
	internal class VisibleDataRowList:System.Collections.ArrayList
	{
		public VisibleDataRowList()
		{
		}

		public new DataRow this[ int index ]
		{
			get
			{
				return base[ index ] as DataRow;
			}
			set
			{
				base[ index ] = value;
			}
		}
	}
}
