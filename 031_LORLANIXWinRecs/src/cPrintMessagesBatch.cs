/*
 * Prints the non-empty message groups of one batch under a header that names the institution, year
 * and period. Each group is printed as its record description followed by its indented messages.
 * Include copies the batch identifiers and queues each group that has at least one message, and
 * Execute then prints. The PrintPage handler removes groups from MessagesList as it draws them and
 * sets HasMorePages while any remain. Because drawing empties the list, a second Execute without a
 * new Include prints a page with only the header.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class cPrintMessagesBatch
    {
        /// <summary>
        /// PageNumber starts at 1 and goes up after every printed page. It is set back to 1 only
        /// when a new instance is created.
        /// </summary>
        public cPrintMessagesBatch()
        {
            this.PrintDocument = new PrintDocument();
            this.MessagesList = new List<IMessages>();
            this.PageNumber = 1;

            this.PrintDocument.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage_Node);
        }
        private PrintDocument PrintDocument { get; set; }
        private List<IMessages> MessagesList { get; set; }
        private int PageNumber { get; set; }
        private string BatchMessagesList { get; set; }

        private string InstitutionNumber { get; set; }
        private string BatchYear { get; set; }
        private string BatchPeriod { get; set; }

        /// <summary>
        /// A null batch is ignored and earlier values are kept. Repeated calls append to
        /// MessagesList but overwrite the header fields, so all pages print under the last batch's
        /// identifiers.
        /// </summary>
        public void Include(IMessagesBatch messagesBatch)
        {
            if (messagesBatch == null) return;
            this.InstitutionNumber = messagesBatch.InstitutionNumber;
            this.BatchYear = messagesBatch.BatchYear;
            this.BatchPeriod = messagesBatch.BatchPeriod;
            this.SetBatchMessagesList(messagesBatch);
            this.SetBatchMessagesString(messagesBatch);
        }
        /// <summary>
        /// Any exception thrown by Print is caught and discarded, so the caller gets no error.
        /// </summary>
        public void Execute()
        {
            try
            {
                PrintDocument.Print();
                
            }catch{}
        }
        /// <summary>
        /// Groups with zero messages are skipped, so a description is never printed without at
        /// least one message under it.
        /// </summary>
        private void SetBatchMessagesList(IMessagesBatch messagesBatch)
        {
            if (messagesBatch == null) return; 
            foreach (IMessages messages in messagesBatch)
            {
                if (messages.Count > 0) this.MessagesList.Add(messages);
            }
        }
        private void SetBatchMessagesString(IMessagesBatch messagesBatch)
        {
            if (messagesBatch == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (IMessages messages in messagesBatch)
            {
                if (messages.Count > 0)
                {
                    sb.AppendLine(messages.RecordDescription);
                    foreach (IMessage message in messages)
                    {
                        sb.Append("\t");
                        sb.AppendLine(message.MessageText);
                    }
                }
            }
        }

        /// <summary>
        /// Lines per page is the margin height divided by the 12-point Arial line height, minus 3
        /// for header room. If the line height were 20, a margin height of 1000 would give 50 - 3 =
        /// 47 lines. count tracks the lines used on this page: one for each description plus one
        /// for each message.
        /// </summary>
        private void PrintDocument_PrintPage_Node(object sender, PrintPageEventArgs e)
        {
            float linesPerPage = 0;
            float yPos = 0;
            int count = 0;
            Font arialFont = new Font("Arial", 12);
            Font childFont = new Font("Arial", 10);

            linesPerPage = e.MarginBounds.Height / arialFont.GetHeight(e.Graphics);
            linesPerPage = linesPerPage - 3;

            string header = "Message list for: " + this.InstitutionNumber + " - Year: " + this.BatchYear + ", Period: " + this.BatchPeriod;
            e.Graphics.DrawString(header, new Font("Arial",14), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
            // The page number's x is half the margin width and its y is 10 below the margin
            // height, both measured from the page origin.
            e.Graphics.DrawString("Page " + PageNumber.ToString(), new Font("Arial", 8), Brushes.Black, (e.MarginBounds.Width / 2), e.MarginBounds.Height - 10);

            while (this.MessagesList.Count > 0)
            {
                IMessages messages = this.MessagesList[0];
                // A record is never split across pages; a record longer than one page is printed
                // alone on its own page.
                if (count > 0 && count + messages.Count > linesPerPage)
                {
                    break;
                }
                // y is the top margin plus two line heights for the header, plus count line
                // heights. With count 3, the line lands five line heights below the top margin.
                yPos = e.MarginBounds.Top + (arialFont.GetHeight(e.Graphics) * 2) + (count * arialFont.GetHeight(e.Graphics));
                e.Graphics.DrawString(messages.RecordDescription, arialFont, Brushes.Black, e.MarginBounds.Left, yPos, new StringFormat());
                count++;

                foreach (IMessage message in messages)
                {
                    // Message lines use the same line height as the description lines.
                    yPos = e.MarginBounds.Top + (arialFont.GetHeight(e.Graphics) * 2) + (count * arialFont.GetHeight(e.Graphics));
                    e.Graphics.DrawString(message.MessageText, childFont, Brushes.Black, e.MarginBounds.Left + 50, yPos, new StringFormat());
                    count++;
                }

                // Removing the drawn group is what moves the loop forward. A group that did not
                // fit stays at index 0 for the next page.
                this.MessagesList.Remove(messages);
            }
            PageNumber++;
            // Records that do not fit stay in MessagesList and are printed on the next page.
            e.HasMorePages = this.MessagesList.Count > 0;
        }
        /// <summary>
        /// Works on BatchMessagesList instead of MessagesList. It measures with the same font,
        /// bounds and format used for drawing, so the number of characters trimmed matches what was
        /// drawn on the page.
        /// </summary>
        private void PrintDocument_PrintPage_String(object sender, PrintPageEventArgs e)
        {
            Font printFont = new Font("Arial",10);
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // Sets the value of charactersOnPage to the number of characters 
            // of stringToPrint that will fit within the bounds of the page.
            e.Graphics.MeasureString(this.BatchMessagesList, printFont,e.MarginBounds.Size, StringFormat.GenericTypographic,out charactersOnPage, out linesPerPage);

            // Draws the string within the bounds of the page
            e.Graphics.DrawString(this.BatchMessagesList, printFont, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);

            // Remove the portion of the string that has been printed.
            this.BatchMessagesList = BatchMessagesList.Substring(charactersOnPage);

            // Check to see if more pages are to be printed.
            e.HasMorePages = (BatchMessagesList.Length > 0);
        }


       
    }
}
