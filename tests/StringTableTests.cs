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
      k_StringTable lk_Table = new k_StringTable(1033);
      lk_Table.Groups.Add(-1, new k_Group(-1, "All Strings"));
      lk_Table.AddString(1, 3082, "es-ES", e_StringType.TextPlain);
      lk_Table.AddString(1, 10, "es", e_StringType.TextPlain);
      lk_Table.AddString(1, 1033, "en-US", e_StringType.TextPlain);
      lk_Table.AddString(2, 1031, "de-DE", e_StringType.TextPlain);
      lk_Table.AddString(2, 1033, "en-US", e_StringType.TextPlain);
      lk_Table.AddString(3, 1031, "de-DE", e_StringType.TextPlain);

      Assert.Equal("es-ES", lk_Table.GetNearestTranslation(1, 3082).ls_Translation);
      // es-MX (0x080A) has the main language es (0x0A).
      Assert.Equal("es", lk_Table.GetNearestTranslation(1, 2058).ls_Translation);
      Assert.Equal("en-US", lk_Table.GetNearestTranslation(2, 3082).ls_Translation);
      Assert.Equal("de-DE", lk_Table.GetNearestTranslation(3, 3082).ls_Translation);
      Assert.Null(lk_Table.GetNearestTranslation(4, 3082));
    }
  }
}
