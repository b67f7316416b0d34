using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
  internal class cProfileLinks : IUserProfileLinks
  {
    private Dictionary<long, IUserProfileLink> list;

    
    public cProfileLinks()
    {
      Initialize();
    }

    /// <summary>
    /// This constructor disposes the table passed in, through Build.
    /// </summary>
    public cProfileLinks(DataTable table)
    {
      Initialize();
      Build(table);
    }

    #region privates
    private void Initialize()
    {
      this.list = new Dictionary<long, IUserProfileLink>();
      HasAdminSelectLink = false;
      HasShowAllLinks = false;
    }

    /// <summary>
    /// This member returns flag, if the user has links select by the Admin.
    /// </summary>
    /// <returns></returns>
    private bool HasAdminSelectLink { get; set; }

    /// <summary>
    /// This member returns flag, if all links are to be shown.
    /// </summary>
    /// <returns></returns>
    private bool HasShowAllLinks { get; set; }
    #endregion

    #region public
    /// <summary>
    /// This procedure builds the links from the second column of each table row.
    /// </summary>
    /// <param name="table"></param>
    public void Build(DataTable table)
    {
      this.list = new Dictionary<long, IUserProfileLink>();
      // The using block disposes the caller's table, so it cannot be used after Build returns.
      using (table)
      {
        if (table != null && table.Rows.Count > 0)
        {
          for (int i = 0; i < table.Rows.Count; i++)
          {
            // Only the second column is read; each value is parsed to a long, and repeated values
            // are kept once.
            Include(cCommonMethods.ParseLong(table.Rows[i][1].ToString()));
          }
        }
      }
    }
    #endregion
    #region "default indexer"
    public IUserProfileLink this[long key]
    {
      get
      {
        if (list.ContainsKey(key))
          return list[key];
        else
          return null;
      }
    }
    #endregion
    /// <summary>
    /// This member counts all items in class Dictionary.
    /// </summary>
    /// <returns></returns>
    public Int32 Count
    {
      get
      {
        // While every link is shown, Count reports zero, so callers that treat a zero count as "no
        // restriction" will not filter. The list itself is kept intact for HasLink and
        // enumeration.
        if (HasShowAllLinks)
          return 0;
        else
          return list.Count;
      }
    }
    /// <summary>
    /// This member include a link to Dictionary class list.
    /// </summary>
    /// <param name="linkID"></param>
    public void Include(long linkID)
    {
      // Repeated ids are ignored, so Include can be called freely.
      if (!list.ContainsKey(linkID))
        list.Add(linkID, new cProfileLink(linkID));
    }
    /// <summary>
    /// This member removes all items in class Dictionary.
    /// </summary>
    public void Clear()
    {
      list.Clear();
    }
    /// <summary>
    /// This member returns boolean number, if the link exists in class Dictionary list.
    /// </summary>
    /// <param name="linkID"></param>
    /// <returns></returns>
    public bool HasLink(long linkID)
    {
      return list.ContainsKey(linkID);
    }
    /// <summary>
    /// This member select the links that are allowed to be seen by users.
    /// </summary>
    /// <param name="linkID"></param>
    public void SelectLink(long linkID)
    {
      // The flag records that the list now holds admin-selected links, so ResetLinks knows to
      // discard them.
      HasAdminSelectLink = true;
      Include(linkID);
    }
    /// <summary>
    /// This member show all links if user are has permission to all.
    /// </summary>
    public void ShowAllLinks()
    {
      HasShowAllLinks = true;
    }
    /// <summary>
    /// This procedure reset all selected links.
    /// </summary>
    public void ResetLinks()
    {
      // The list is cleared only if admin selection added links; links loaded by Build survive a
      // reset.
      if (HasAdminSelectLink)
        list.Clear();
      HasShowAllLinks = false;
      HasAdminSelectLink = false;
    }
    /// <summary>
    /// This functions looks for the first LinkID item in class Dictionary list.
    /// </summary>
    /// <returns></returns>
    public long DefaultLink()
    {
      if (list.Count > 0)
      {
        // The first value in enumeration order; Dictionary does not guarantee insertion order once
        // items have been removed.
        var item = list.Values.ElementAt(0);
        return item.LinkID;
      }
      // Zero means no default link.
      return 0;
    }

    public IEnumerator<IUserProfileLink> GetEnumerator()
    {
      foreach (KeyValuePair<long, IUserProfileLink> item in this.list)
        yield return item.Value;
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }
  }
}
