/*
 * Maps each vocation status choice to its own default rule. Paid, unpaid and student each come in
 * full-time, part-time and adjusted forms, followed by unemployed, retired by age, retired by
 * disability, and none. All thirteen sets are built the same way: each passes the caller's module
 * to one newly constructed rule and hands it to the inherited Include. So each constructor adds
 * exactly one rule, and no rule object is shared between sets.
 */
using Microsoft.Win32;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  // Vocation Status - Paid - Full Time
  public class VALREFEN_PaidFullTime_Functions : cFunctions
  {
    /// <summary>
    /// Paid, unpaid and student rules use the Full, Part and Adjust suffixes. The student rule
    /// names spell out FullTime and PartTime while the others shorten them, so check the exact rule
    /// name when copying a set.
    /// </summary>
    public VALREFEN_PaidFullTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusPaidFull(module));
    }
  }

  // Vocation Status - Paid - Part Time
  public class VALREFEN_PaidPartTime_Functions : cFunctions
  {
    public VALREFEN_PaidPartTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusPaidPart(module));
    }
  }

  // Vocation Status - Paid - Adjusted
  public class VALREFEN_PaidAdjusted_Functions : cFunctions
  {
    public VALREFEN_PaidAdjusted_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusPaidAdjust(module));
    }
  }

  // Vocation Status - UnPaid - Full Time
  public class VALREFEN_UnPaidFullTime_Functions : cFunctions
  {
    public VALREFEN_UnPaidFullTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusUnPaidFull(module));
    }
  }

  // Vocation Status - UnPaid - Part Time
  public class VALREFEN_UnPaidPartTime_Functions : cFunctions
  {
    public VALREFEN_UnPaidPartTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusUnPaidPart(module));
    }
  }

  // Vocation Status - UnPaid - Adjusted
  public class VALREFEN_UnPaidAdjusted_Functions : cFunctions
  {
    public VALREFEN_UnPaidAdjusted_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusUnPaidAdjust(module));
    }
  }

  // Vocation Status - Student - Full Time
  public class VALREFEN_StudentFullTime_Functions : cFunctions
  {
    public VALREFEN_StudentFullTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusStudentFullTime(module));
    }
  }

  // Vocation Status - Student - Part Time
  public class VALREFEN_StudentPartTime_Functions : cFunctions
  {
    public VALREFEN_StudentPartTime_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusStudentPartTime(module));
    }
  }

  // Vocation Status - Student - Adjusted
  public class VALREFEN_StudentAdjusted_Functions : cFunctions
  {
    public VALREFEN_StudentAdjusted_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusStudentAdjust(module));
    }
  }

  // Vocation Status - UnEmployed
  public class VALREFEN_UnEmployed_Functions : cFunctions
  {
    /// <summary>
    /// Unemployed has a single set with no full-time, part-time or adjusted variants, unlike the
    /// three groups above.
    /// </summary>
    public VALREFEN_UnEmployed_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusUnEmployed(module));
    }
  }

  // Vocation Status - Retired - Age
  public class VALREFEN_RetiredAge_Functions : cFunctions
  {
    /// <summary>
    /// Retirement is split into two sets, by age and by disability, each with its own rule.
    /// </summary>
    public VALREFEN_RetiredAge_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusRetiredAge(module));
    }
  }

  // Vocation Status - Retired - Disability
  public class VALREFEN_RetiredDisable_Functions : cFunctions
  {
    public VALREFEN_RetiredDisable_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusRetiredDisable(module));
    }
  }

  // Vocation Status - None
  public class VALREFEN_VocationNone_Functions : cFunctions
  {
    /// <summary>
    /// The none choice still gets its own default rule rather than an empty set.
    /// </summary>
    public VALREFEN_VocationNone_Functions(IModule module)
    {
      Include(new VALREFEN_Default_VocationStatusNone(module));
    }
  }
}
