/*
 * Exercises k_StringTable directly, without a window: translation fallback, the choice of free
 * ids, and removal cascading through groups. Each test builds its table in code or loads the one
 * written by FileTests.WriteTable.
 */
using Xunit;

namespace StringTableEditor.Tests
{
  /// <summary>
  /// The rules of the table model that the editing jobs rest on.
  /// </summary>
  public class StringTableTests
  {
    [Fact]
    public void NearestTranslationFallsBackToTheMainLanguageThenTheDefaultThenAny()
    {
      // The table's default language is 1033.
      k_StringTable lk_Table = new k_StringTable(1033);
      lk_Table.AddString(1, 3082, "es-ES", e_StringType.TextPlain);
      lk_Table.AddString(1, 10, "es", e_StringType.TextPlain);
      lk_Table.AddString(1, 1033, "en-US", e_StringType.TextPlain);
      lk_Table.AddString(2, 1031, "de-DE", e_StringType.TextPlain);
      lk_Table.AddString(2, 1033, "en-US", e_StringType.TextPlain);
      lk_Table.AddString(3, 1031, "de-DE", e_StringType.TextPlain);

      Assert.Equal("es-ES", lk_Table.GetNearestTranslation(1, 3082).ms_Translation);
      // es-MX (0x080A) has the main language es (0x0A).
      Assert.Equal("es", lk_Table.GetNearestTranslation(1, 2058).ms_Translation);
      // String 2 has no Spanish at all, so the default 1033 is used; string 3 has only German, so
      // that is taken; string 4 does not exist and gives null.
      Assert.Equal("en-US", lk_Table.GetNearestTranslation(2, 3082).ms_Translation);
      Assert.Equal("de-DE", lk_Table.GetNearestTranslation(3, 3082).ms_Translation);
      Assert.Null(lk_Table.GetNearestTranslation(4, 3082));
    }
  
    [Fact]
    public void NextFreeIdsTakeTheFirstGapAfterTheStart()
    {
      k_StringTable lk_Table = new k_StringTable(1033);
      foreach (int li_Id in new[] { 1, 2, 5 })
        lk_Table.Groups.Add(li_Id, new k_Group(li_Id, "G"));
      foreach (int li_Id in new[] { 1, 2, 3, 7 })
        lk_Table.GetString(li_Id);

      // The result is the first unused id above the start: groups 1, 2, 5 give 3 from 0 and 6 from
      // 4; strings 1, 2, 3, 7 give 4 from 0 and 5 from 4.
      Assert.Equal(3, lk_Table.FindNextFreeGroupId(0));
      Assert.Equal(6, lk_Table.FindNextFreeGroupId(4));
      Assert.Equal(4, lk_Table.FindNextFreeStringId(0));
      Assert.Equal(5, lk_Table.FindNextFreeStringId(4));
    }

    [Fact]
    public void RemovingAStringOrAGroupTakesItsStringsOutOfEveryGroup()
    {
      k_StringTable lk_Table = k_StringTable.LoadStringTable(FileTests.WriteTable());
      // Fills group -2 for German, so it holds strings to be removed too.
      lk_Table.UpdateVirtualMissingStringsGroup(1031);

      Assert.True(lk_Table.RemoveString(lk_Table.Strings[11]));
      Assert.True(lk_Table.RemoveGroup(lk_Table.Groups[2]));

      Assert.Equal(new[] { 10 }, lk_Table.Strings.Keys);
      // Groups -2 and -1 survive, and every group keeps only string 10; a group not in the table
      // is not removed and gives false.
      Assert.Equal(new[] { -2, -1, 1 }, lk_Table.Groups.Keys);
      foreach (k_Group lk_Group in lk_Table.Groups.Values)
        Assert.DoesNotContain(lk_Group.Strings.Keys, i => i != 10);
      Assert.False(lk_Table.RemoveGroup(new k_Group(9, "None")));
    }
  }
}
