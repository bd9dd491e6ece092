/*
 * Drives the main window through an Editor wrapper over the sample table that FileTests.WriteTable
 * writes, then checks both the table model and the controls after each action. Helpers select rows
 * by the id in their first column, fill text boxes and read string rows as id plus text. Dialogs
 * are answered in order by the handlers passed to Gui.Dialogs, and the texts it returns are
 * compared with resource messages. Each test writes and opens its own table inside Gui.Run and
 * disposes the editor at the end.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StringTableEditor.Tests
{
  /// <summary>
  /// Editing groups, strings, translations and languages through the main window.
  /// </summary>
  public class EditTests
  {
    /// <summary>
    /// Selects exactly the rows whose first-column text is one of the ids, for example 10 and 20 in
    /// All Strings, and clears any other selection.
    /// </summary>
    internal static void SelectRows(ListView ak_View, params int[] aai_Ids)
    {
      // The selected items are copied with ToArray first, because unselecting an item changes
      // SelectedItems while it is being enumerated.
      foreach (ListViewItem lk_Item in ak_View.SelectedItems.Cast<ListViewItem>().ToArray())
        lk_Item.Selected = false;
      // int.Parse throws FormatException on a row whose first column is not a number, so this
      // helper fits only views keyed by numeric ids.
      foreach (ListViewItem lk_Item in ak_View.Items)
        if (aai_Ids.Contains(int.Parse(lk_Item.Text)))
          lk_Item.Selected = true;
      // Lets pending window messages be handled, so selection handlers have run before the caller
      // asserts on the panel or buttons.
      Application.DoEvents();
    }

    internal static void SelectGroup(Editor ak_Editor, params int[] aai_Ids)
    {
      // Group rows carry the group id as their first-column text, including -2 and -1 for the
      // virtual groups.
      SelectRows(ak_Editor.Get<ListView>("mk_GroupView"), aai_Ids);
    }

    internal static void SelectStrings(Editor ak_Editor, params int[] aai_Ids)
    {
      SelectRows(ak_Editor.Get<ListView>("mk_StringView"), aai_Ids);
    }

    /// <summary>
    /// Returns a dialog answer for a form that has mk_NameEdt and mk_OkBtn, as RenameGroup does.
    /// The answer types the name and clicks OK.
    /// </summary>
    private static System.Action<Form> Rename(string as_Name)
    {
      return f =>
      {
        Gui.Get<TextBox>(f, "mk_NameEdt").Text = as_Name;
        Gui.Get<Button>(f, "mk_OkBtn").PerformClick();
      };
    }

    /// <summary>
    /// Setting Text directly raises TextChanged but no key events, which is enough for the editor
    /// to read the value on OK.
    /// </summary>
    private static void Type(Editor ak_Editor, string as_Box, string as_Text)
    {
      ak_Editor.Get<TextBox>(as_Box).Text = as_Text;
    }

    /// <summary>
    /// Each row becomes its id and third column joined by a space, as in "20 Hello
    /// &lt;b&gt;world&lt;/b&gt;". The second column is not used.
    /// </summary>
    private static string[] StringRows(Editor ak_Editor)
    {
      return ak_Editor.Get<ListView>("mk_StringView").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[2].Text).ToArray();
    }

    [Fact]
    public void InsertsAGroupWithTheNextFreeIdOnlyOnOk()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // Groups 1 and 2 exist, so the inserted group gets id 3, and the editor selects its row.
          Gui.Dialogs(() => lk_Editor.Click("mk_InsertGroupMenu"), Rename("Dialogs"));
          Assert.Equal("Dialogs", lk_Editor.Table.Groups[3].Name);
          Assert.Contains(lk_Editor.Get<ListView>("mk_GroupView").SelectedItems.Cast<ListViewItem>(), i => i.Tag == lk_Editor.Table.Groups[3]);

          // Cancel leaves the keys as -2, -1, 1, 2, 3, which shows that no group 4 was added.
          Gui.Dialogs(() => lk_Editor.Click("mk_InsertGroupBtn"), Gui.Press(DialogResult.Cancel));
          Assert.Equal(new[] { -2, -1, 1, 2, 3 }, lk_Editor.Table.Groups.Keys);
        }
      });
    }

    [Fact]
    public void RenamesTheSelectedGroup()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // Group 2 is selected first, because the rename button works on the selected group.
          SelectGroup(lk_Editor, 2);
          Gui.Dialogs(() => lk_Editor.Click("mk_RenameGroupBtn"), Rename("Notes"));
          Assert.Equal("Notes", lk_Editor.Table.Groups[2].Name);
          // The list row is checked as well as the model, so the view must refresh the name
          // column.
          Assert.Contains(lk_Editor.Get<ListView>("mk_GroupView").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Notes");

          // "All Strings" can be neither renamed nor deleted.
          SelectGroup(lk_Editor, -1);
          Assert.False(lk_Editor.Get<ToolStripButton>("mk_RenameGroupBtn").Enabled);
          Assert.False(lk_Editor.Get<ToolStripButton>("mk_DeleteGroupBtn").Enabled);
          Assert.False(lk_Editor.Get<ToolStripMenuItem>("mk_DeleteGroupMenu").Enabled);
        }
      });
    }

    [Fact]
    public void DeletesTheSelectedGroupsAfterTheQuestionButNeverAllStrings()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // All Strings is selected together with group 2, to show that only the real group is
          // acted on.
          SelectGroup(lk_Editor, -1, 2);
          // No leaves all four groups, the two virtual ones included.
          Gui.Dialogs(() => lk_Editor.Click("mk_DeleteGroupBtn"), Gui.Press(DialogResult.No));
          Assert.Equal(4, lk_Editor.Table.Groups.Count);

          SelectGroup(lk_Editor, -1, 2);
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_DeleteGroupBtn"), Gui.Press(DialogResult.Yes));
          Assert.Equal(new[] { Properties.Resources.QuestionDeleteGroups }, lk_Texts);
          // Only group 2 goes, and with it string 20, its only string. Strings 10 and 11 of group
          // 1 remain, so deleting a group also removes its strings from the table.
          Assert.Equal(new[] { -2, -1, 1 }, lk_Editor.Table.Groups.Keys);
          Assert.Equal(new[] { 10, 11 }, lk_Editor.Table.Strings.Keys);
          // Three rows remain in the view: -2, -1 and 1.
          Assert.Equal(3, lk_Editor.Get<ListView>("mk_GroupView").Items.Count);
        }
      });
    }

    [Fact]
    public void InsertsAStringIntoTheSelectedGroupOnOkAndDropsItOnCancel()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          SelectGroup(lk_Editor, 2);
          // The new string goes into group 2 because that group is selected, and the sample's ids
          // 10, 11 and 20 leave 1 free.
          lk_Editor.Click("mk_InsertStringMenu");
          // 1 is the first free ID.
          Assert.Equal("1", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);
          Type(lk_Editor, "mk_StringText", "Goodbye");
          Type(lk_Editor, "mk_StringWKNEdt", "BYE");
          Type(lk_Editor, "mk_StringDescriptionEdt", "Farewell");
          // Index 2 of the type combo is TextXml, as the combo follows the order of e_StringType.
          lk_Editor.Get<ComboBox>("mk_StringTypeCombo").SelectedIndex = 2;
          lk_Editor.Click("mk_OkBtn");

          k_String lk_String = lk_Editor.Table.Groups[2].Strings[1];
          // One shared object sits under id 1 in the group, in the table and in All Strings.
          Assert.Same(lk_String, lk_Editor.Table.Strings[1]);
          Assert.Same(lk_String, lk_Editor.Table.Groups[-1].Strings[1]);
          // The text is stored only under 1033, the sample's DefaultLcid and the language selected
          // at start.
          Assert.Equal("Goodbye", lk_String.GetTranslation(1033).ms_Translation);
          Assert.Single(lk_String.Translations);
          Assert.Equal("BYE", lk_String.MetaInfo.ms_Name);
          Assert.Equal("Farewell", lk_String.MetaInfo.ms_Description);
          Assert.Equal(e_StringType.TextXml, lk_String.Type);
          Assert.Contains("1 Goodbye", StringRows(lk_Editor));

          // A second insert adds its blank row at once, so group 2 shows three rows before OK.
          lk_Editor.Click("mk_InsertStringBtn");
          Assert.Equal(3, StringRows(lk_Editor).Length);
          lk_Editor.Click("mk_CancelBtn");
          // Cancel removes the unsaved row and leaves the two rows in id order.
          Assert.Equal(new[] { "1 Goodbye", "20 Hello <b>world</b>" }, StringRows(lk_Editor));
          // Four strings remain: 10, 11, 20 and the new 1.
          Assert.Equal(4, lk_Editor.Table.Strings.Count);
        }
      });
    }

    [Fact]
    public void EditsTheTextTypeNameDescriptionAndIdOfAString()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          SelectGroup(lk_Editor, 1);
          SelectStrings(lk_Editor, 11);
          // Cancel shows the string as it is: it has no name.
          lk_Editor.Click("mk_EditStringBtn");
          Type(lk_Editor, "mk_StringWKNEdt", "DROPPED");
          lk_Editor.Click("mk_CancelBtn");
          // Cancel reloads the panel from the string. The typed name is gone, and the absent name
          // shows as an empty box.
          Assert.Equal("", lk_Editor.Get<TextBox>("mk_StringWKNEdt").Text);
          lk_Editor.Click("mk_EditStringBtn");
          // While editing, the selection cannot move to another row.
          ListView lk_View = lk_Editor.Get<ListView>("mk_StringView");
          // This selection is vetoed while editing, so row 0 (string 10) stays unselected and only
          // 11 remains selected.
          lk_View.Items[0].Selected = true;
          Assert.Equal(new[] { "11" }, lk_View.SelectedItems.Cast<ListViewItem>().Select(i => i.Text));
          // Changing the id moves the string. After OK it is under 15 in the table, in its group
          // and in All Strings, and 11 is gone from each.
          Type(lk_Editor, "mk_StringIdEdt", "15");
          // The list shows a multi-line text as its first line followed by " (...)", as the row
          // "15 Edit (...)" checks.
          Type(lk_Editor, "mk_StringText", "Edit\r\nmore");
          Type(lk_Editor, "mk_StringWKNEdt", "EDIT");
          Type(lk_Editor, "mk_StringDescriptionEdt", "The edit menu");
          // Index 1 of the type combo is TextHtml.
          lk_Editor.Get<ComboBox>("mk_StringTypeCombo").SelectedIndex = 1;
          lk_Editor.Click("mk_OkBtn");

          k_StringTable lk_Table = lk_Editor.Table;
          Assert.False(lk_Table.Strings.ContainsKey(11));
          k_String lk_String = lk_Table.Groups[1].Strings[15];
          Assert.Same(lk_String, lk_Table.Strings[15]);
          Assert.Same(lk_String, lk_Table.Groups[-1].Strings[15]);
          Assert.False(lk_Table.Groups[-1].Strings.ContainsKey(11));
          Assert.Equal(15, lk_String.Id);
          Assert.Equal("Edit\r\nmore", lk_String.GetTranslation(1033).ms_Translation);
          Assert.Equal("EDIT", lk_String.MetaInfo.ms_Name);
          Assert.Equal("The edit menu", lk_String.MetaInfo.ms_Description);
          Assert.Equal(e_StringType.TextHtml, lk_String.Type);
          Assert.Contains("15 Edit (...)", StringRows(lk_Editor));
        }
      });
    }

    [Fact]
    public void RefusesAnIdInUseOrNoNumberAndStaysInTheEdit()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          SelectGroup(lk_Editor, 1);
          SelectStrings(lk_Editor, 11);
          // Editing starts through the form's StringViewEdit method rather than through a click on
          // the edit button.
          Gui.Call(lk_Editor.Form, "StringViewEdit");
          // Id 10 belongs to another string, so OK shows ErrorDuplicateId formatted with "10".
          Type(lk_Editor, "mk_StringIdEdt", "10");
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_OkBtn"), Gui.Press(DialogResult.OK));
          Assert.Equal(new[] { string.Format(Properties.Resources.ErrorDuplicateId, "10") }, lk_Texts);

          // Neither a non-number nor a number beyond the int range passes. Only the first ten
          // characters of ErrorValidation are compared with the start of the shown text.
          Type(lk_Editor, "mk_StringIdEdt", "ten");
          lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_OkBtn"), Gui.Press(DialogResult.OK));
          Assert.StartsWith(Properties.Resources.ErrorValidation.Substring(0, 10), lk_Texts.Single());
          Type(lk_Editor, "mk_StringIdEdt", "99999999999");
          lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_OkBtn"), Gui.Press(DialogResult.OK));
          Assert.StartsWith(Properties.Resources.ErrorValidation.Substring(0, 10), lk_Texts.Single());
          // After each refusal the edit stays open: Cancel is still enabled, the id box is
          // writable, and the ids are unchanged.
          Assert.True(lk_Editor.Get<Button>("mk_CancelBtn").Enabled);
          Assert.False(lk_Editor.Get<TextBox>("mk_StringIdEdt").ReadOnly);
          Assert.Equal(new[] { 10, 11, 20 }, lk_Editor.Table.Strings.Keys);

          // Next free ID, from a number too large as from no number
          Assert.Equal(new[] { Properties.Resources.PleaseEnterId }, Gui.Dialogs(() => lk_Editor.Click("mk_NextFreeIdBtn"), Gui.Press(DialogResult.OK)));
          // "ten" gives a message from Next free ID as well; here that message is only answered,
          // not checked.
          Type(lk_Editor, "mk_StringIdEdt", "ten");
          Gui.Dialogs(() => lk_Editor.Click("mk_NextFreeIdBtn"), Gui.Press(DialogResult.OK));
          // The search starts at the typed 10. Id 11 is still taken by the string being edited, so
          // the box gets 12 and no message is shown.
          Type(lk_Editor, "mk_StringIdEdt", "10");
          Assert.Empty(Gui.Dialogs(() => lk_Editor.Click("mk_NextFreeIdBtn")));
          Assert.Equal("12", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);
        }
      });
    }

    [Fact]
    public void DeletesTheSelectedStringsAfterTheQuestion()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // In All Strings, strings from both groups can be selected together: 10 from group 1 and
          // 20 from group 2.
          SelectGroup(lk_Editor, -1);
          SelectStrings(lk_Editor, 10, 20);
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_DeleteStringBtn"), Gui.Press(DialogResult.Yes));
          Assert.Equal(new[] { Properties.Resources.QuestionDeleteStrings }, lk_Texts);
          // The strings leave the table and every group, so group 2 is left empty.
          Assert.Equal(new[] { 11 }, lk_Editor.Table.Strings.Keys);
          Assert.Equal(new[] { 11 }, lk_Editor.Table.Groups[1].Strings.Keys);
          Assert.Empty(lk_Editor.Table.Groups[2].Strings);
          Assert.Equal(new[] { "11 Edit" }, StringRows(lk_Editor));
        }
      });
    }

    [Fact]
    public void AnotherLanguageMarksTheMissingRowsAndTranslatesOnlyThatLanguage()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          SelectGroup(lk_Editor, 1);
          ToolStripComboBox lk_Combo = lk_Editor.Get<ToolStripComboBox>("mk_LangCombo");
          // k_Locale does not override Equals, so the combo can only match the table's own locale
          // object, not a new one with the same id.
          lk_Combo.SelectedItem = lk_Editor.Table.Locales[1031];
          ListView lk_View = lk_Editor.Get<ListView>("mk_StringView");
          // Row 0 (string 10) has a 1031 text and no mark. Row 1 (string 11) lacks one and gets
          // image 0 and red text.
          Assert.Equal(-1, lk_View.Items[0].ImageIndex);
          Assert.Equal(0, lk_View.Items[1].ImageIndex);
          Assert.Equal(System.Drawing.Color.Red, lk_View.Items[1].ForeColor);

          SelectStrings(lk_Editor, 11);
          // The panel shows the nearest translation, and OK offers to translate.
          Assert.Equal("Edit", lk_Editor.Get<TextBox>("mk_StringText").Text);
          // String 11 has no 1031 text, so the OK button reads Translate instead of its usual
          // caption.
          Assert.Equal(Properties.Resources.Translate, lk_Editor.Get<Button>("mk_OkBtn").Text);
          Assert.True(lk_Editor.Get<ToolStripButton>("mk_TranslateStringBtn").Enabled);
          // The first click starts the translation, and the second stores the typed text under the
          // selected language.
          lk_Editor.Click("mk_OkBtn");
          Type(lk_Editor, "mk_StringText", "Bearbeiten");
          lk_Editor.Click("mk_OkBtn");

          k_String lk_String = lk_Editor.Table.Strings[11];
          // Only 1031 is added. The 1033 text stays as it was, and the row loses its missing mark.
          Assert.Equal("Bearbeiten", lk_String.GetTranslation(1031).ms_Translation);
          Assert.Equal("Edit", lk_String.GetTranslation(1033).ms_Translation);
          Assert.Equal(-1, lk_View.Items[1].ImageIndex);
        }
      });
    }

    [Fact]
    public void DeletesTheTranslationAndAskAgainForAStringLeftWithout()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          SelectGroup(lk_Editor, 1);
          SelectStrings(lk_Editor, 10, 11);
          // Yes deletes the 1033 text of both strings. String 11 is then left with no translation,
          // which raises a second question formatted with 11. No keeps that string with an empty
          // translation list.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_DeleteTranslationBtn"), Gui.Press(DialogResult.Yes), Gui.Press(DialogResult.No));
          Assert.Equal(new[] { Properties.Resources.QuestionDeleteTranslations, string.Format(Properties.Resources.QuestionDeleteStringTrans, 11) }, lk_Texts);
          k_StringTable lk_Table = lk_Editor.Table;
          Assert.Equal(new[] { 1031 }, lk_Table.Strings[10].Translations.Keys);
          Assert.Empty(lk_Table.Strings[11].Translations);

          SelectGroup(lk_Editor, 2);
          SelectStrings(lk_Editor, 20);
          // String 20's only translation was 1033, so Yes to both questions removes the string
          // itself from the table.
          Gui.Dialogs(() => lk_Editor.Click("mk_DeleteTranslationMenu"), Gui.Press(DialogResult.Yes), Gui.Press(DialogResult.Yes));
          Assert.False(lk_Table.Strings.ContainsKey(20));
        }
      });
    }

    [Fact]
    public void TheLanguagesDialogAddsAndRemovesLanguages()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          k_StringTable lk_Table = lk_Editor.Table;
          ToolStripComboBox lk_Combo = lk_Editor.Get<ToolStripComboBox>("mk_LangCombo");
          // Finds the one culture row whose text is the LCID and sets its check box. Single throws
          // if no row or more than one row matches.
          System.Action<Form, int, bool> Tick = (f, lcid, b) => Gui.Get<ListView>(f, "mk_Cultures").Items.Cast<ListViewItem>().Single(i => i.Text == lcid.ToString()).Checked = b;
          System.Action<Form> Ok = f => Gui.Get<Button>(f, "mk_OkBtn").PerformClick();

          int[] lai_Ticked = null;
          // Adding French selects it in the combo.
          Gui.Dialogs(() => lk_Editor.Click("mk_ToolsOptionsMenu"), f =>
          {
            // The rows ticked when the dialog opens mirror the table's locales, 1031 and 1033.
            lai_Ticked = Gui.Get<ListView>(f, "mk_Cultures").CheckedItems.Cast<ListViewItem>().Select(i => int.Parse(i.Text)).OrderBy(i => i).ToArray();
            Tick(f, 1036, true);
            Ok(f);
          });
          Assert.Equal(new[] { 1031, 1033 }, lai_Ticked);
          Assert.Equal(new[] { 1031, 1033, 1036 }, lk_Table.Locales.Keys);
          Assert.Equal(1036, ((k_Locale)lk_Combo.SelectedItem).LocaleId);

          // Unticking German asks first; No keeps the dialog open and the table as it is. OK with
          // nothing ticked is refused.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_Options"),
            f =>
            {
              // Unticking a language that has translations asks QuestionLostTranslation first. The
              // No answer keeps the form visible and the locale in place.
              Tick(f, 1031, false);
              Ok(f);
              Assert.True(f.Visible);
              // With no language ticked, OK shows PleaseSelectLanguage. Setting DialogResult to
              // Cancel then closes the form, and nothing is applied.
              Tick(f, 1033, false);
              Tick(f, 1036, false);
              Ok(f);
              f.DialogResult = DialogResult.Cancel;
            },
            Gui.Press(DialogResult.No),
            Gui.Press(DialogResult.OK));
          // The texts come in the order shown: the dialog's LangTitle, then the two messages.
          Assert.Equal(new[] { Properties.Resources.LangTitle, Properties.Resources.QuestionLostTranslation, Properties.Resources.PleaseSelectLanguage }, lk_Texts);
          Assert.Equal(new[] { 1031, 1033, 1036 }, lk_Table.Locales.Keys);

          // The combo's first entry opens the dialog as well.
          Gui.Dialogs(() => lk_Combo.SelectedIndex = 0, f => { Tick(f, 1031, false); Ok(f); }, Gui.Press(DialogResult.Yes));
          // Removing 1031 leaves three combo items: the entry that opens the dialog, plus 1033 and
          // 1036.
          Assert.Equal(new[] { 1033, 1036 }, lk_Table.Locales.Keys);
          Assert.Equal(3, lk_Combo.Items.Count);

          // Two cultures with one locale ID, such as zh-Hans and zh-CHS, give one language.
          Gui.Dialogs(() => lk_Editor.Click("mk_ToolsOptionsMenu"), f =>
          {
            foreach (ListViewItem lk_Item in Gui.Get<ListView>(f, "mk_Cultures").Items)
              lk_Item.Checked |= lk_Item.Text == "4";
            Ok(f);
          });
          // The table gains a single locale 4, however many rows were ticked for it.
          Assert.Equal(new[] { 4, 1033, 1036 }, lk_Table.Locales.Keys);
        }
      });
    }
  }
}
