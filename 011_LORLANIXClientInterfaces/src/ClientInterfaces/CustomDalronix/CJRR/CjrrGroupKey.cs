/*
 * Value key that groups CJRR records by institution number, chart number and episode start date.
 * Keys built from records that share all three strings compare equal and hash alike.
 */
namespace LORLANIX.ClientInterfaces.CustomDalronix.CJRR;

using System;
using CSharpFunctionalExtensions;

public class CjrrGroupKey : ValueObject<CjrrGroupKey>
{
    public static CjrrGroupKey Create(CjrrRecord record)
    {
    return new CjrrGroupKey(record.InstitutionNumber, record.ChartNumber, record.EpisodeStartDate);
    }

    private CjrrGroupKey(String institutionNumber, String chartNumber, String episodeStartDate)
    {
        this.InstitutionNumber = institutionNumber;
        this.ChartNumber = chartNumber;
        this.EpisodeStartDate = episodeStartDate;
    }

    public String InstitutionNumber
    {
    get;
    }

    public String ChartNumber
    {
    get;
    }

    public String EpisodeStartDate
    {
    get;
    }

    protected override Boolean EqualsCore(CjrrGroupKey other)
    {
        return   this.InstitutionNumber == other.InstitutionNumber
            && this.ChartNumber == other.ChartNumber
            && this.EpisodeStartDate == other.EpisodeStartDate;
    }

    protected override int GetHashCodeCore()
    {
        // Combines the three string hashes with XOR, so each of the three fields must be non-null
        // when the key is hashed.
        return this.InstitutionNumber.GetHashCode() ^ this.ChartNumber.GetHashCode() ^ this.EpisodeStartDate.GetHashCode();
    }
}
