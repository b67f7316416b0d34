/*
 * Sets one row height across an Xceed grid's group header rows, data rows and an optional column
 * manager row. GetHeight first raises the requested height to at least twice the grid font size.
 * Each row is then raised further to its own MinHeight where needed. The three-argument Execute
 * runs the grid overload and the column manager overload with the same adjusted value.
 */
using System.Collections;
using System.Collections.Generic;

using Xceed.Grid;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cChangeGridRowHeight
    /// </summary>
    internal static class cChangeGridRowHeight
    {
        #region Execute
        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="columnManagerRow"></param>
        /// <param name="height"></param>
        public static void Execute(GridControl gridControl, ColumnManagerRow columnManagerRow, int height)
        {
            // Adjusted here so the column manager row also gets the font-based floor. The grid
            // overload adjusts again, which leaves an already adjusted value unchanged.
            height = GetHeight(gridControl, height);

            // height is passed by value, so MinHeight raises made inside the grid loops do not
            // reach the column manager row below.
            Execute(gridControl, height);
            Execute(columnManagerRow, height);
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="height"></param>
        public static void Execute(GridControl gridControl, int height)
        {
            //Calculate new height
            height = GetHeight(gridControl, height);

            //Change group height
            foreach (Group group in (IEnumerable)gridControl.Groups)
            {
                foreach (Row headerRow in (IEnumerable)group.HeaderRows)
                {
                    // Once raised to a row's MinHeight, the larger value is kept for every later
                    // header and data row. Example: a MinHeight of 25 with height 20 sets this row
                    // and all rows after it to 25.
                    if (height < headerRow.MinHeight)
                    {
                        height = headerRow.MinHeight;
                    }

                    headerRow.Height = height;
                }
            }

            //Change data row
            foreach (Row dataRow in (IEnumerable)gridControl.DataRows)
            {
                if (height < dataRow.MinHeight)
                {
                    height = dataRow.MinHeight;
                }

                dataRow.Height = height;
            }
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="columnManagerRow"></param>
        /// <param name="height"></param>
        public static void Execute(ColumnManagerRow columnManagerRow, int height)
        {
            // A null column manager row is skipped with no change.
            if (columnManagerRow != null)
            {
                if (height < columnManagerRow.MinHeight)
                {
                    height = columnManagerRow.MinHeight;
                }

                columnManagerRow.Height = height;
            }
        }

        /// <summary>
        /// GetHeight
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        private static int GetHeight(GridControl gridControl, int height)
        {
            // A height of zero or less, or a null grid, is returned unchanged.
            if (gridControl != null && height > 0)
            {
                try
                {
                    // The font size is cast to int before doubling, so 9.75 gives 9 and a floor of
                    // 18. A request of 15 becomes 18 and a request of 20 stays 20. Any exception
                    // while reading the font leaves the request as it was.
                    int newHeight = ((int)gridControl.Font.Size) * 2;
                    if (newHeight > height)
                    {
                        height = newHeight;
                    }
                }
                catch { }
            }

            return height;
        }
        #endregion Execute
    }
}
