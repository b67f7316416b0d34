/*
 * Value object wrapping a long record id, where 0, -1, -2 and -3 are reserved lookup outcomes
 * rather than ids, and only a positive id counts as a match. Equality compares only the id, so
 * keys from Create, from the implicit conversion from long or from the shared fields compare equal
 * for the same number.
 */
using CSharpFunctionalExtensions;
using System;

namespace LORLANIX.ClientInterfaces;

public class RecordKey : ValueObject<RecordKey>
{
    // -- BUILDERS --
    public static readonly RecordKey NoMatchFound = new RecordKey(0);
    public static readonly RecordKey MulipleMatchesFound = new RecordKey(-1);
    public static readonly RecordKey MissingMandatoryKeyFields = new RecordKey(-2);
    public static readonly RecordKey AdmissionAssessmentNoFound = new RecordKey(-3);

    /// <summary>
    /// Hands back the shared instance for a reserved id and a new key for any other id. Because
    /// equality goes by id, the result compares the same either way.
    /// </summary>
    public static RecordKey Create(long id)
    {
        if (id == NoMatchFound._id)
            return NoMatchFound;
        if (id == MulipleMatchesFound._id)
            return MulipleMatchesFound;
        if (id == MissingMandatoryKeyFields._id)
            return MissingMandatoryKeyFields;
        if (id == AdmissionAssessmentNoFound._id)
            return AdmissionAssessmentNoFound;

        return new(id);
    }

    // -- CONSTRUCTORS --
    private RecordKey(long id)
    {
        _id = id;
    }

    // -- PROPERTIES --
    // Properties, exposed to other classes
    public bool IsMatchFound => _id > 0;
    /// <summary>
    /// These flags compare through the value-object equality, so any key with id -1 reports
    /// IsMulipleMatchesFound, whichever way it was built.
    /// </summary>
    public bool IsNoMatchFound => this == NoMatchFound;
    public bool IsMulipleMatchesFound => this == MulipleMatchesFound;
    public bool IsMissingMandatoryKeyFields => this == MissingMandatoryKeyFields;
    public bool IsAdmissionAssessmentNoFound => this == AdmissionAssessmentNoFound;

    public long Value => _id;

    // -- OPERATORS --
    // for convenience
    public static implicit operator RecordKey(Int64 id) => Create(id);
    public static explicit operator Int64(RecordKey key) => key.Value;

    // -- FUNCTIONS --
    protected override Boolean EqualsCore(RecordKey other) => _id == other._id;
    protected override Int32 GetHashCodeCore() => 987 ^ _id.GetHashCode();


    /// <summary>
    /// For example, 0 prints as "0 (No match found)" and 42 prints as "42".
    /// </summary>
    public override String ToString()
    {
        var stateDetails = IsNoMatchFound ? "No match found"
            : IsMulipleMatchesFound ? "Multiple matches found"
            : IsMissingMandatoryKeyFields ? "Mandatory Key Fields are missing or do not have corresponding interchange values"
            : null;

        if (stateDetails != null)
            stateDetails = $" ({stateDetails})";

        return $"{_id}{stateDetails}";
    }

    private readonly long _id;
}
