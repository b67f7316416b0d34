/*
 * Tracks the region, hospital and institution a record is tied to, and derives the region and
 * hospital links it may use. Each Set call stores the id, mirrors it into ProfileElementLinks and
 * rebuilds RegionLinks or HospitalLinks. A positive id keeps just that link, while 0 copies every
 * link the user holds. The constructor calls all three setters with 0, so a new instance starts
 * from the user's links.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  public class cRecordProfileLinks : IRecordProfileLinks
  {
    public cRecordProfileLinks(long userID, IProfileElementLinks defaultElementLinks, IUserProfileLinks userRegionLinks, IUserProfileLinks userHospitalLinks)
    {
      ProfileElementLinks = new cProfileElementLinks();
      ProfileElementLinks.UserID = userID;
      DefaultElementLinks = defaultElementLinks;
      UserRegionLinks = userRegionLinks;
      UserHospitalLinks = userHospitalLinks;
      RegionLinks = new cProfileLinks();
      HospitalLinks = new cProfileLinks();
      SetRecordRegionLink(0);
      SetRecordHospitalLink(0);
      SetRecordInstitutionLink(0);
    }

    private IProfileElementLinks DefaultElementLinks { get; set; }
    private long RegionID { get; set; }
    private long HospitalID { get; set; }
    private long InstitutionID { get; set; }

    public IProfileElementLinks ProfileElementLinks { get; private set; }
    public IUserProfileLinks UserRegionLinks { get; private set; }
    public IUserProfileLinks UserHospitalLinks { get; private set; }
    public IUserProfileLinks RegionLinks { get; private set; }
    public IUserProfileLinks HospitalLinks { get; private set; }


    public void SetRecordRegionLink(long linkID)
    {
      RegionID = linkID;
      ProfileElementLinks.RegionID = linkID;
      RegionLinks.Clear();
      // For example, linkID 5 leaves only link 5, and 0 with user links 3 and 7 gives 3 and 7. A
      // negative id leaves the list empty.
      if (linkID > 0)
        RegionLinks.Include(linkID);
      else if (linkID == 0 && UserRegionLinks.Count > 0)
      {
        foreach (IUserProfileLink link in UserRegionLinks)
          RegionLinks.Include(link.LinkID);
      }
      // With 0, the element region id becomes whatever UserRegionLinks.DefaultLink returns, not 0.
      if (linkID == 0)
        ProfileElementLinks.RegionID = UserRegionLinks.DefaultLink();
    }

    public void SetRecordHospitalLink(long linkID)
    {
      HospitalID = linkID;
      ProfileElementLinks.HospitalID = linkID;
      // HospitalID keeps the given value even when it is 0; only HospitalDefault falls back to the
      // user's default link.
      ProfileElementLinks.HospitalDefault = linkID;
      HospitalLinks.Clear();
      if (linkID > 0)
        HospitalLinks.Include(linkID);
      else if (linkID == 0 && UserHospitalLinks.Count > 0)
      {
        foreach (IUserProfileLink link in UserHospitalLinks)
          HospitalLinks.Include(link.LinkID);
      }
      if (linkID == 0)
        ProfileElementLinks.HospitalDefault = UserHospitalLinks.DefaultLink();
    }

    public void SetRecordInstitutionLink(long linkID)
    {
      InstitutionID = linkID;
      ProfileElementLinks.InstitutionID = linkID;
    }

    public void SelectHospitalLink(long linkID)
    {
      UserHospitalLinks.SelectLink(linkID);
      // When a specific hospital is set, HospitalLinks stays as it is and only the user's list
      // gains the selection.
      if (HospitalID > 0)
        return;
      HospitalLinks.Clear();
      if (UserHospitalLinks.Count > 0)
      {
        foreach (IUserProfileLink link in UserHospitalLinks)
          HospitalLinks.Include(link.LinkID);
      }
    }

    public void ShowAllHospitalLinks()
    {
      UserHospitalLinks.ShowAllLinks();
      if (HospitalID > 0)
        return;
      // With no fixed hospital, HospitalLinks is left empty after all links are shown.
      HospitalLinks.Clear();
    }

    public void ResetHospitalLinks()
    {
      // Reapplies the stored hospital id so HospitalLinks is rebuilt from the user's current
      // links.
      SetRecordHospitalLink(HospitalID);
    }
  }
}
