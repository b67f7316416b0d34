using LORLANIX.Common;
using Xunit;

public class CommonMethodsTests
{
    [Fact]
    public void FiscalYearStartsOnFirstApril()
    {
        Assert.Equal(2025, cCommonMethods.GetFiscalYear("2026/03/31"));
        Assert.Equal(2026, cCommonMethods.GetFiscalYear("2026/04/01"));
    }

    [Fact]
    public void DateDiffCompareGivesZeroForAnInvalidDate()
    {
        Assert.True(cCommonMethods.DateDiffCompare("2026/01/01", "2026/01/02") > 0);
        Assert.Equal(0, cCommonMethods.DateDiffCompare("2026/01/01", "2026/13/45"));
    }
}
