/*
 * Tests opening, saving and creating tables through the editor's menus and buttons. WriteTable
 * writes XML into a new temp folder; OneFile is a one-file table with two groups, three strings
 * and two locales. Pick answers the open or save dialog by typing a path and pressing its button.
 * AssertSample checks the sample's content, so the same check serves a table read back after
 * saving in either format. Some tests start from a file named on the command line, others open a
 * file through the menu or the Open button.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StringTableEditor.Tests
{
  /// <summary>
  /// Open, save and new, through the main window's menus and buttons.
  /// </summary>
  public class FileTests
  {
    /// <summary>
    /// Group 1 holds strings 10 and 11, and group 2 holds 20. Locale 1033 has all three strings,
    /// while 1031 has only 10, so 11 and 20 are missing there. String 11 has a description but no
    /// Name. String 20 is text/html, and its escaped markup reads back as "Hello
    /// &lt;b&gt;world&lt;/b&gt;".
    /// </summary>
    internal const string OneFile = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Strings DefaultLcid=""1033"" AutoProbing=""false"" BaseName=""app"" Version=""1.0"">
  <Meta>
    <Group Id=""1"" Name=""Menus"">
      <MetaInfo StringId=""10""><Name>FILE</Name><Description>File menu</Description></MetaInfo>
      <MetaInfo StringId=""11""><Description>Edit menu</Description></MetaInfo>
    </Group>
    <Group Id=""2"" Name=""Messages"">
      <MetaInfo StringId=""20""><Description>Greeting</Description></MetaInfo>
    </Group>
  </Meta>
  <Locale Lcid=""1033"">
    <String Id=""10"" Type=""text/plain"">File</String>
    <String Id=""11"" Type=""text/plain"">Edit</String>
    <String Id=""20"" Type=""text/html"">Hello &lt;b&gt;world&lt;/b&gt;</String>
  </Locale>
  <Locale Lcid=""1031"">
    <String Id=""10"" Type=""text/plain"">Datei</String>
  </Locale>
</Strings>";

    /// <summary>
    /// Writes the sample table into a new folder and returns its path.
    /// </summary>
    internal static string WriteTable(string as_Name = "app.strings", string as_Xml = OneFile)
    {
      string ls_File = Path.Combine(Gui.TempDir(), as_Name);
      File.WriteAllText(ls_File, as_Xml);
      return ls_File;
    }

    /// <summary>
    /// An answer for the open or save dialog: chooses the format, types the file name and
    /// presses Open or Save, as a user does.
    /// </summary>
    internal static System.Action<Form> Pick(string as_File, int ai_Filter = 1)
    {
      return f =>
      {
        // The exact type check keeps only plain ComboBox controls and leaves derived ones out. The
        // first is taken as the format list and the second as the file name box.
        ComboBox[] lak_Combos = f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
        // ai_Filter counts from 1, like a file dialog's filter index, hence the minus one: 1 picks
        // the first format, 2 the second.
        lak_Combos[0].SelectedIndex = ai_Filter - 1;
        lak_Combos[1].Text = as_File;
        f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
      };
    }

    private static string[] GroupRows(Editor ak_Editor)
    {
      // Rows read as id and name, for example "-2 Missing Strings".
      return ak_Editor.Get<ListView>("mk_GroupView").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
    }

    /// <summary>
    /// Checks what the sample table holds, read back through any of the formats.
    /// </summary>
    private static void AssertSample(k_StringTable ak_Table)
    {
      Assert.Equal(new[] { 10, 11 }, ak_Table.Groups[1].Strings.Keys);
      Assert.Equal(new[] { 20 }, ak_Table.Groups[2].Strings.Keys);
      Assert.Equal("Messages", ak_Table.Groups[2].Name);
      Assert.Equal(new[] { 1031, 1033 }, ak_Table.Locales.Keys);
      Assert.Equal("FILE", ak_Table.Strings[10].MetaInfo.ms_Name);
      Assert.Equal("Greeting", ak_Table.Strings[20].MetaInfo.ms_Description);
      // String 20 must keep text/html and its decoded markup through any format.
      Assert.Equal(e_StringType.TextHtml, ak_Table.Strings[20].Type);
      Assert.Equal("Hello <b>world</b>", ak_Table.Strings[20].GetTranslation(1033).ms_Translation);
      Assert.Equal("Datei", ak_Table.Strings[10].GetTranslation(1031).ms_Translation);
      // Null here shows that no 1031 text was made up for string 11, which the sample gives only
      // in 1033.
      Assert.Null(ak_Table.Strings[11].GetTranslation(1031));
    }

    [Fact]
    public void OpensAOneFileTableNamedOnTheCommandLine()
    {
      string ls_File = WriteTable();
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(ls_File))
        {
          AssertSample(lk_Editor.Table);
          Assert.Equal(new[] { "-2 Missing Strings", "-1 All Strings", "1 Menus", "2 Messages" }, GroupRows(lk_Editor));
          ToolStripComboBox lk_Combo = lk_Editor.Get<ToolStripComboBox>("mk_LangCombo");
          // Two locales give three combo items; the extra entry opens the languages dialog, as
          // EditTests shows.
          Assert.Equal(3, lk_Combo.Items.Count);
          // The sample's DefaultLcid, 1033, decides the language selected at start.
          Assert.Equal(1033, ((k_Locale)lk_Combo.SelectedItem).LocaleId);
          Assert.Equal(string.Format(Properties.Resources.TitleString, "app.strings"), lk_Editor.Form.Text);
          // The group count of 4 includes the two virtual groups. No string is missing in 1033.
          Assert.Equal("Strings: 3, Groups: 4, Missing Strings in this language: 0", lk_Editor.Get<ToolStripStatusLabel>("mk_StatusLbl").Text);
        }
      });
    }

    [Fact]
    public void OpensAMainFileWithItsSourceFilesFromTheOpenMenu()
    {
      // The main file holds no strings, only a Src for each part, given relative to its own
      // folder.
      string ls_File = WriteTable("main.strings", @"<Strings DefaultLcid=""1031"" BaseName=""main"">
  <Locale Lcid=""1031"" Src=""sub/de.xml"" />
  <Meta Src=""sub/groups.xml"" />
</Strings>");
      string ls_Sub = Path.Combine(Path.GetDirectoryName(ls_File), "sub");
      Directory.CreateDirectory(ls_Sub);
      File.WriteAllText(Path.Combine(ls_Sub, "de.xml"), @"<Locale Lcid=""1031""><String Id=""5"">Fenster</String></Locale>");
      File.WriteAllText(Path.Combine(ls_Sub, "groups.xml"), @"<Meta><Group Id=""3"" Name=""Windows""><MetaInfo StringId=""5""><Name>WIN</Name><Width>120</Width></MetaInfo></Group></Meta>");
      Gui.Run(() =>
      {
        // A different table is open first, with string 10 shown in the panel, so that opening the
        // new file must clear both the view and the panel.
        using (Editor lk_Editor = new Editor(WriteTable()))
        {
          EditTests.SelectGroup(lk_Editor, 1);
          EditTests.SelectStrings(lk_Editor, 10);
          Assert.Equal("10", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);
          Gui.Dialogs(() => lk_Editor.Click("mk_FileOpenMenu"), Pick(ls_File));
          // The previous table's group and string are dropped.
          Assert.Empty(lk_Editor.Get<ListView>("mk_StringView").Items);
          Assert.Equal("", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);
          k_StringTable lk_Table = lk_Editor.Table;
          Assert.Equal("Fenster", lk_Table.Groups[3].Strings[5].GetTranslation(1031).ms_Translation);
          Assert.Equal("WIN", lk_Table.Strings[5].MetaInfo.ms_Name);
          // Width is read from the MetaInfo element as a number.
          Assert.Equal(120, lk_Table.Strings[5].MetaInfo.mi_Width);
          Assert.Equal(string.Format(Properties.Resources.TitleString, "main.strings"), lk_Editor.Form.Text);
          // The selected language follows the new table's DefaultLcid, 1031.
          Assert.Equal(1031, ((k_Locale)lk_Editor.Get<ToolStripComboBox>("mk_LangCombo").SelectedItem).LocaleId);
        }
      });
    }

    [Fact]
    public void AutoprobingReadsTheMetaAndLocaleFilesAndSkipsNamesThatAreNoLanguageTag()
    {
      // With AutoProbing true and BaseName app, the parts are found next to the main file as
      // app.meta and app.<tag>.locale, although the main file lists none.
      string ls_File = WriteTable("main.strings", @"<Strings DefaultLcid=""1033"" AutoProbing=""true"" BaseName=""app"" />");
      string ls_Dir = Path.GetDirectoryName(ls_File);
      File.WriteAllText(Path.Combine(ls_Dir, "app.meta"), @"<Meta><Group Id=""1"" Name=""G""><MetaInfo StringId=""7""><Name>SEVEN</Name></MetaInfo></Group></Meta>");
      File.WriteAllText(Path.Combine(ls_Dir, "app.en-US.locale"), @"<Locale Lcid=""1033""><String Id=""7"">Seven</String></Locale>");
      File.WriteAllText(Path.Combine(ls_Dir, "app.fr-FR.locale"), @"<Locale Lcid=""1036""><String Id=""7"">Sept</String></Locale>");
      // "backup" is no language tag, so this file is skipped: string 8 and locale 1031 never
      // appear.
      File.WriteAllText(Path.Combine(ls_Dir, "app.backup.locale"), @"<Locale Lcid=""1031""><String Id=""8"">Acht</String></Locale>");
      Gui.Run(() =>
      {
        // The editor starts with an empty new table, and the file comes in through the Open
        // button.
        using (Editor lk_Editor = new Editor())
        {
          Gui.Dialogs(() => lk_Editor.Click("mk_OpenBtn"), Pick(ls_File));
          k_StringTable lk_Table = lk_Editor.Table;
          Assert.Equal(new[] { 1033, 1036 }, lk_Table.Locales.Keys);
          Assert.Equal("Sept", lk_Table.Groups[1].Strings[7].GetTranslation(1036).ms_Translation);
          Assert.Equal("SEVEN", lk_Table.Strings[7].MetaInfo.ms_Name);
          Assert.False(lk_Table.Strings.ContainsKey(8));
        }
      });
    }

    [Fact]
    public void AFileThatIsNoTableShowsTheErrorAndKeepsTheTable()
    {
      string ls_Table = WriteTable();
      string ls_Bad = WriteTable("bad.strings", "this is not xml");
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(ls_Table))
        {
          k_StringTable lk_Before = lk_Editor.Table;
          // The error is the second returned text, after the open dialog's own text, and only the
          // start of ErrorOpening is compared.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_FileOpenMenu"), Pick(ls_Bad), Gui.Press(DialogResult.OK));
          Assert.StartsWith(Properties.Resources.ErrorOpening.Substring(0, 20), lk_Texts[1]);
          // The old table object stays, and the title still names app.strings.
          Assert.Same(lk_Before, lk_Editor.Table);
          Assert.Equal(string.Format(Properties.Resources.TitleString, "app.strings"), lk_Editor.Form.Text);
        }
        // At start, a new table takes its place.
        var lk_Start = Gui.Dialogs(() => { using (Editor lk_Editor = new Editor(ls_Bad)) Assert.Empty(lk_Editor.Table.Strings); }, Gui.Press(DialogResult.OK));
        // At start, the bad file gives a single message, and an empty new table is used.
        Assert.Single(lk_Start);
      });
    }

    [Fact]
    public void SaveWritesTheOpenedTableInItsOwnFormatWithoutTheDialog()
    {
      string ls_File = WriteTable();
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(ls_File))
        {
          // The change goes into the model directly, without going through the editor's controls.
          lk_Editor.Table.Strings[11].SetTranslation(new k_Translation(1031, "Bearbeiten"));
          // No dialog at all is raised, so Save writes to the opened path in the opened format
          // without asking.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_FileSaveMenu"));
          Assert.Empty(lk_Texts);
        }
      });
      k_StringTable lk_Table = k_StringTable.LoadStringTable(ls_File);
      // Reading back reports a single file, the format the table was opened in.
      Assert.True(k_StringTable.LastWasSingleFile);
      Assert.Equal("Bearbeiten", lk_Table.Strings[11].GetTranslation(1031).ms_Translation);
      // The added 1031 text is removed again, so that AssertSample, which expects none for string
      // 11, can check the rest.
      lk_Table.Strings[11].Translations.Remove(1031);
      AssertSample(lk_Table);
      // The virtual groups are not written.
      Assert.DoesNotContain("Id=\"-1\"", File.ReadAllText(ls_File));
      Assert.DoesNotContain("Id=\"-2\"", File.ReadAllText(ls_File));
    }

    [Fact]
    public void SaveAsEachFileWritesTheMainMetaAndLocaleFilesThatReopenWithAutoprobing()
    {
      // AutoProbing is switched on in the source and kept by the save, so the saved table is read
      // back with probing.
      string ls_File = WriteTable(as_Xml: OneFile.Replace(@"AutoProbing=""false""", @"AutoProbing=""true"""));
      string ls_Target = Path.Combine(Gui.TempDir(), "each.strings");
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(ls_File))
        {
          // Filter 2 selects the format that writes a main file plus one file per part.
          Gui.Dialogs(() => lk_Editor.Click("mk_FileSaveAsMenu"), Pick(ls_Target, 2));
          Assert.Equal(string.Format(Properties.Resources.TitleString, "each.strings"), lk_Editor.Form.Text);
        }
      });
      string ls_Dir = Path.GetDirectoryName(ls_Target);
      Assert.True(File.Exists(Path.Combine(ls_Dir, "each.meta")));
      // Locale files are named by the language tag, so 1031 and 1033 give each.de-DE.locale and
      // each.en-US.locale.
      Assert.True(File.Exists(Path.Combine(ls_Dir, "each.de-DE.locale")));
      Assert.True(File.Exists(Path.Combine(ls_Dir, "each.en-US.locale")));
      k_StringTable lk_Table = k_StringTable.LoadStringTable(ls_Target);
      Assert.False(k_StringTable.LastWasSingleFile);
      Assert.True(lk_Table.mb_Autoprobing);
      // The meta file is read by its Src and again by probing: each string stays in its own group.
      AssertSample(lk_Table);
    }

    [Fact]
    public void NewAsksAboutUnsavedChangesFirst()
    {
      string ls_File = WriteTable();
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(ls_File))
        {
          k_StringTable lk_Table = lk_Editor.Table;
          lk_Table.Strings[10].SetTranslation(new k_Translation(1033, "Changed"));
          // The model was changed directly, so mb_Dirty is set by hand to make New ask about
          // saving.
          Gui.Set(lk_Editor.Form, "mb_Dirty", true);
          EditTests.SelectGroup(lk_Editor, 1);
          EditTests.SelectStrings(lk_Editor, 10);

          // Cancel on the save question stops New and keeps the same table object.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_FileNewMenu"), Gui.Press(DialogResult.Cancel));
          Assert.Equal(new[] { Properties.Resources.QuestionSaveChanges }, lk_Texts);
          Assert.Same(lk_Table, lk_Editor.Table);

          // Yes saves to the opened file before the new table replaces the old one, as the reload
          // shows.
          Gui.Dialogs(() => lk_Editor.Click("mk_NewStringTableBtn"), Gui.Press(DialogResult.Yes));
          Assert.Equal("Changed", k_StringTable.LoadStringTable(ls_File).Strings[10].GetTranslation(1033).ms_Translation);
          Assert.Empty(lk_Editor.Table.Strings);
          Assert.Empty(lk_Editor.Get<ListView>("mk_StringView").Items);
          Assert.Equal("", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);
          // The title uses the NewStringTable text in place of a file name.
          Assert.Equal(string.Format(Properties.Resources.TitleString, Properties.Resources.NewStringTable), lk_Editor.Form.Text);

          k_StringTable lk_New = lk_Editor.Table;
          // Yes, then cancelling Save As for a table never saved, keeps it, for New and Open alike.
          Gui.Set(lk_Editor.Form, "mb_Dirty", true);
          // A new table has no file, so Yes leads to Save As. Cancelling it makes two dialogs and
          // keeps the table.
          Assert.Equal(2, Gui.Dialogs(() => lk_Editor.Click("mk_FileNewMenu"), Gui.Press(DialogResult.Yes), Gui.Press(DialogResult.Cancel)).Count);
          Assert.Same(lk_New, lk_Editor.Table);
          // Open shows three dialogs: the open dialog, the save question and Save As. Cancelling
          // the last one keeps the table as well.
          Assert.Equal(3, Gui.Dialogs(() => lk_Editor.Click("mk_FileOpenMenu"), Pick(ls_File), Gui.Press(DialogResult.Yes), Gui.Press(DialogResult.Cancel)).Count);
          Assert.Same(lk_New, lk_Editor.Table);
          // No discards the changes, so New goes ahead after its single question.
          Assert.Single(Gui.Dialogs(() => lk_Editor.Click("mk_FileNewMenu"), Gui.Press(DialogResult.No)));
          Assert.NotSame(lk_New, lk_Editor.Table);
        }
      });
    }
  }
}
