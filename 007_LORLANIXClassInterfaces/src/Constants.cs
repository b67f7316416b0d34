/*
 * Abstract base for string-valued constants that compare case-insensitively with each other and
 * with plain strings, hash to match that comparison, and convert implicitly to their string value.
 */
using System;

namespace LORLANIX.ClassInterfaces;

public abstract class Constants : IEquatable<Constants>, IEquatable<string>
{
    protected Constants(string value)
    {
        this.Value = value;
    }
    public String Value { get; }
    public static implicit operator string(Constants obj){
        return obj.Value;
    }
    public override bool Equals(object? obj)
    {
        if(obj is Constants t){
            return this.Equals(t);
        }else if(obj is string s){
            return this.Equals(s);
        }
        return false;
    }

    public static bool operator ==(Constants? a, Constants? b){
        // Both null yields true; only one side null yields false.
        if(a is null || b is null){
            return a is null && b is null;
        }
        return a.Equals(b);
    }
    public static bool operator !=(Constants? a, Constants? b){
        return !(a == b);
    }
    public bool Equals(string? other)
    {
        return string.Equals(Value, other, StringComparison.OrdinalIgnoreCase);
    }
    public bool Equals(Constants? other)
    {
        if(!TypeIsEqual(other)){
            return false;
        }
        return Equals(other!.Value);
    }
    protected bool TypeIsEqual(Constants? other){
        // A null other gives false, because IsAssignableFrom returns false for null; an instance
        // of a derived type passes when this is its base type, but not the other way round.
        return this.GetType().IsAssignableFrom(other?.GetType());
    }
    public override int GetHashCode()
    {
        // Uses the same ordinal ignore-case rule as Equals(string), so "ABC" and "abc" get the
        // same hash.
        return StringComparer.OrdinalIgnoreCase.GetHashCode(Value);
    }
    public override string ToString()
    {
        return this.GetType().Name + ":" + this.Value;
    }
}
