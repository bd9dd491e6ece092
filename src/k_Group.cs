using System.Collections.Generic;

namespace StringTableEditor
{
  /// <summary>
  /// A named group of strings. The ids -1 (all strings) and -2 (missing strings) are the
  /// virtual groups that the table builds itself.
  /// </summary>
  internal class k_Group
  {
    public k_Group(int ai_Id, string as_Name)
    {
      mi_Id = ai_Id;
      ms_Name = as_Name;
      mk_Strings = new SortedDictionary<int, k_String>();
    }

    private int mi_Id;
    private string ms_Name;
    private SortedDictionary<int, k_String> mk_Strings;

    public int Id
    {
      get
      {
        return mi_Id;
      }
    }

    public string Name
    {
      get
      {
        return ms_Name;
      }
      set
      {
        ms_Name = value;
      }
    }

    public SortedDictionary<int, k_String> Strings
    {
      get
      {
        return mk_Strings;
      }
    }

    /// <summary>
    /// Adds the string under its id. A string that is already in the group stays once.
    /// </summary>
    public void AddString(int ai_Id, k_String ak_String)
    {
      mk_Strings[ai_Id] = ak_String;
    }
  }
}
