#region Using
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
#endregion Using

namespace LORLANIX.WinRecs
{
	internal class cNotesSmartItems
	{
		#region Properties
		#region Private

		/// <summary>
		/// This will house/point the method that is to run whenever the smart item is clicked.
		/// </summary>
		private SmartItemClickEventHandler SmartItemClickEvent { get; set; }

		private INotes Notes { get; set; }

		#endregion
		#endregion Properties
		#region Constructors

		/// <summary>
		/// Construct the object with the method that should be ran when the smart item is clicked
		/// </summary>
		/// <param name="eventHandler"></param>
		/// <param name="notes"></param>
		public cNotesSmartItems(SmartItemClickEventHandler eventHandler, INotes notes)
		{
			SmartItemClickEvent = eventHandler;
			Notes = notes;
		}
		#endregion
		#region Public Methods

		/// <summary>
		/// Builds a <c>List of SmartItems</c> to be utilized within a menu or a tree
		/// </summary>
		/// <returns><c>List of SmartItems</c></returns>
		public List<SmartItem> Menu()
		{
			return Build(eItemType.Menu);
		}

		/// <summary>
		/// Builds a <c>List of SmartItems</c> to be utilized within a menu or a tree
		/// </summary>
		/// <returns><c>List of SmartItems</c></returns>
		public List<SmartItem> Tree()
		{
			return Build(eItemType.Tree);
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Builds the <c>List of SmartItems</c>
		/// </summary>
		/// <param name="itemType"><c>cNotesSmartItems.eItemType</c></param>
		/// <returns><c>List of SmartItems</c></returns>
		private List<SmartItem> Build(eItemType itemType)
		{
			List<SmartItem> list = new List<SmartItem>();
			SmartItem parentItem = null;

            foreach (INote note in Notes)
			{
					parentItem = CreateParentItem(itemType, note.NoteDate, note.OccurrenceNumber);

				// CreateParentItem never returns null for the two current item types, so every
				// note gets an entry.
				if (!(parentItem == null))
				{
					list.Add(parentItem);
				}
			}

			// The "new note" entry is always added last, so an empty Notes still yields a one-item
			// list.
			list.Add(CreateNewSmartItem(itemType));

			return list;
		}

		/// <summary>
		/// Function to create a parent <c>SmartItem</c>.
		/// </summary>
		/// <param name="itemType"><c>cNotesSmartItems.eItemType</c></param>
		/// <param name="text">Text that will be displayed on the <c>SmartItem</c></param>
		/// <param name="noteID">ID that will be utilized as the <c>SmartItem.Key</c> and <c>SmartItem.Tag</c></param>
		/// <returns><c>SmartItem</c></returns>
		private SmartItem CreateParentItem(eItemType itemType, string text, int noteID)
		{
			SmartItem item = null;

			switch(itemType)
			{
				case eItemType.Menu:
					item = new MenuItem(text);
					break;
				case eItemType.Tree:
					item = new Node(text);
					break;
			}

			// The switch covers both eItemType values, so item is never null here; a new enum
			// value without a case would fail with a NullReferenceException at this line.
			item.Click += new SmartItemClickEventHandler(SmartItemClickEvent);
			// Key holds the note's occurrence number as text, while Tag keeps it as an int for
			// click handlers; -1 in both marks the "new note" entry.
			item.Key = noteID.ToString();
			item.Tag = noteID;


			return item;
		}

		/// <summary>
		/// Create the <c>SmartItem</c> for creating a new <c>INote</c>
		/// </summary>
		/// <param name="itemType"><c>cNotesSmartItems.eItemType</c></param>
		/// <returns><c>SmartItem</c></returns>
		private SmartItem CreateNewSmartItem(eItemType itemType)
		{
			// With no notes the new-note entry uses the same MenuItem or Node type as note
			// entries; otherwise it becomes a styled Task with the same key, tag and click
			// handler.
			if(Notes.Count == 0)
			{
				return CreateParentItem(itemType, "Create a new Note", -1);
			}


			Xceed.SmartUI.Controls.ExplorerTaskPane.Task task = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Create a new Note");
			task.Click += new SmartItemClickEventHandler(SmartItemClickEvent);
			task.Key = "-1";
			task.Tag = -1;
			task.OverForeColor = System.Drawing.SystemColors.HotTrack;
			task.Font = new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Italic);

			return task;
		}
		#endregion Private Methods

		#region Private Enumerations

		/// <summary>
		/// Determines what type of <c>SmartItem</c> to create
		/// </summary>
		private enum eItemType
		{
			Menu,
			Tree
		}
		#endregion Private Enumerations
	}
}
