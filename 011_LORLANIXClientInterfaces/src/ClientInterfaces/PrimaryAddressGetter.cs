/*
 * Finds the primary address occurrence. It returns the first occurrence of FK1502 whose FK1503
 * equals "251". Failing that, a single occurrence whose FK1503 parses to 0 is reused as 1.
 * Otherwise a new occurrence is created, so an empty record gets one created.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces
{
    public static class PrimaryAddressGetter
    {
        public static int Execute(IWinRecsRecord record)
        {
            var occurrenceCount = record.GetOccurrenceCount("FK1502");
            for( var occurrenceNumber = 1; occurrenceNumber <= occurrenceCount; occurrenceNumber++ )
            {
                if( record.GetSystemValue( "FK1503", occurrenceNumber ) == "251" ) return occurrenceNumber;
            }
            
            // For example, one occurrence with a blank or zero FK1503 returns 1, while two
            // unmarked occurrences lead to a new one being created.
            if( occurrenceCount == 1 && cCommonMethods.ParseLong( record.GetSystemValue( "FK1503", occurrenceCount ) ) == 0 )
              return 1;
            
            return record.CreateOccurrence("FK1502");
        }
    }
}
