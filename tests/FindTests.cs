/*
 * Drives the editor window through the Editor and Gui helpers to check the language-dependent
 * group -2, search filters, going to an id, dragging strings onto a group, word wrap, the About
 * box and closing with unsaved changes. Each test body runs through Gui.Run on the one window
 * thread and reaches controls, private fields and handlers by name through reflection. Modal
 * prompts raised by a step are answered by Gui.Dialogs, and their texts are checked.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StringTableEditor.Tests
{
  /// <summary>
  /// Finding, moving and viewing strings, the About dialog and leaving the program.
  /// </summary>
  public class FindTests
  {
    /// <summary>
    /// Returns the Id of the k_String in the Tag of each row of mk_StringView, in display order, so
    /// assertions compare sequences.
    /// </summary>
    private static int[] Rows(Editor ak_Editor)
    {
      return ak_Editor.Get<ListView>("mk_StringView").Items.Cast<ListViewItem>().Select(i => ((k_String)i.Tag).Id).ToArray();
    }

    /// <summary>
    /// Parses each selected row's text as an int, so it works for both views only while their first
    /// column shows the id.
    /// </summary>
    private static int[] Selected(Editor ak_Editor, string as_View)
    {
      return ak_Editor.Get<ListView>(as_View).SelectedItems.Cast<ListViewItem>().Select(i => int.Parse(i.Text)).ToArray();
    }

    [Fact]
    public void MissingStringsFollowTheChosenLanguage()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // In the language chosen on opening, group -2 has no rows.
          EditTests.SelectGroup(lk_Editor, -2);
          Assert.Empty(Rows(lk_Editor));

          ToolStripComboBox lk_Combo = lk_Editor.Get<ToolStripComboBox>("mk_LangCombo");
          lk_Combo.SelectedItem = lk_Editor.Table.Locales[1031];
          // Strings 11 and 20 lack German (1031), and the status label counts the same two.
          Assert.Equal(new[] { 11, 20 }, Rows(lk_Editor));
          Assert.Equal("Strings: 3, Groups: 4, Missing Strings in this language: 2", lk_Editor.Get<ToolStripStatusLabel>("mk_StatusLbl").Text);

          // Rebuilt for each language: nothing stays from the one before.
          lk_Combo.SelectedItem = lk_Editor.Table.Locales[1033];
          Assert.Empty(Rows(lk_Editor));
          Assert.Empty(lk_Editor.Table.Groups[-2].Strings);
        }
      });
    }

    [Fact]
    public void TheFilterShowsTheGroupsMatchingStringsUntilReset()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          // A string with no translation at all is left out.
          lk_Editor.Table.Groups[-1].AddString(30, lk_Editor.Table.GetString(30));
          EditTests.SelectGroup(lk_Editor, -1);
          Assert.Equal(new[] { 10, 11, 20, 30 }, Rows(lk_Editor));

          ToolStripTextBox lk_Search = lk_Editor.Get<ToolStripTextBox>("mk_SearchEdt");
          lk_Search.Text = "";
          Assert.Equal(new[] { 10, 11, 20, 30 }, Rows(lk_Editor));
          lk_Search.Text = "L";
          // The filter is applied by calling the KeyUp handler with Return, as a key press would,
          // and the label switches to StringsFiltered.
          Gui.Call(lk_Editor.Form, "mk_SearchEdt_KeyUp", lk_Search, new KeyEventArgs(Keys.Return));
          Assert.Equal(new[] { 10, 20 }, Rows(lk_Editor));
          Assert.Equal(Properties.Resources.StringsFiltered, lk_Editor.Get<Label>("mk_StringLabel").Text);

          lk_Search.Text = "WORLD";
          // The group filter button applies the search text too, leaving only string 20.
          lk_Editor.Click("mk_FilterGroupBtn");
          Assert.Equal(new[] { 20 }, Rows(lk_Editor));

          // Reset brings back every row, string 30 included.
          lk_Editor.Click("mk_ResetSearchBtn");
          Assert.Equal(new[] { 10, 11, 20, 30 }, Rows(lk_Editor));
        }
      });
    }

    [Fact]
    public void GoToIdSelectsTheStringInItsOwnGroup()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          ToolStripTextBox lk_Goto = lk_Editor.Get<ToolStripTextBox>("mk_GotoIdEdt");
          lk_Goto.Text = "20";
          // Return in the box jumps the same way mk_GotoIdBtn does below.
          Gui.Call(lk_Editor.Form, "GotoIdEdt_KeyPress", lk_Goto, new KeyPressEventArgs('\r'));
          // Group 2 is preferred to "All Strings".
          Assert.Equal(new[] { 2 }, Selected(lk_Editor, "mk_GroupView"));
          Assert.Equal(new[] { 20 }, Selected(lk_Editor, "mk_StringView"));
          Assert.Equal("20", lk_Editor.Get<TextBox>("mk_StringIdEdt").Text);

          // String 11 lacks German, so it is in "Missing Strings" and group 1: one of them is shown.
          lk_Editor.Get<ToolStripComboBox>("mk_LangCombo").SelectedItem = lk_Editor.Table.Locales[1031];
          lk_Goto.Text = "11";
          lk_Editor.Click("mk_GotoIdBtn");
          Assert.Single(Selected(lk_Editor, "mk_GroupView"));
          Assert.Equal(new[] { 11 }, Selected(lk_Editor, "mk_StringView"));

          lk_Goto.Text = "twenty";
          // Non-numeric text and a number above int.MaxValue (2147483647) get PleaseEnterId, while
          // a well-formed id with no string gets NoStringFound; each box is answered OK.
          Assert.Equal(new[] { Properties.Resources.PleaseEnterId }, Gui.Dialogs(() => lk_Editor.Click("mk_GotoIdBtn"), Gui.Press(DialogResult.OK)));
          lk_Goto.Text = "99999999999";
          Assert.Equal(new[] { Properties.Resources.PleaseEnterId }, Gui.Dialogs(() => lk_Editor.Click("mk_GotoIdBtn"), Gui.Press(DialogResult.OK)));
          lk_Goto.Text = "99";
          Assert.Equal(new[] { Properties.Resources.NoStringFound }, Gui.Dialogs(() => lk_Editor.Click("mk_GotoIdBtn"), Gui.Press(DialogResult.OK)));
        }
      });
    }

    [Fact]
    public void DraggingStringsOntoAGroupMovesThem()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor(FileTests.WriteTable()))
        {
          EditTests.SelectGroup(lk_Editor, 1);
          EditTests.SelectStrings(lk_Editor, 10, 11);
          ListView lk_Groups = lk_Editor.Get<ListView>("mk_GroupView");
          // The drop target is the group row whose text is 2.
          ListViewItem lk_Target = lk_Groups.Items.Cast<ListViewItem>().Single(i => i.Text == "2");

          // What ItemDrag hands to DoDragDrop, over the middle of the target row.
          DataObject lk_Data = new DataObject(lk_Editor.Get<ListView>("mk_StringView").SelectedItems);
          // DragEventArgs carries screen coordinates, so the point 5 pixels into the row and
          // halfway down is converted.
          Point lk_Over = lk_Groups.PointToScreen(new Point(lk_Target.Bounds.X + 5, lk_Target.Bounds.Y + lk_Target.Bounds.Height / 2));
          // Key state 0, allowed effect Move and current effect None.
          DragEventArgs lk_Drag = new DragEventArgs(lk_Data, 0, lk_Over.X, lk_Over.Y, DragDropEffects.Move, DragDropEffects.None);
          // The handlers are called in the order Windows sends them; DragOver is what sets Effect
          // to Move.
          Gui.Call(lk_Editor.Form, "mk_GroupView_DragEnter", lk_Groups, lk_Drag);
          Gui.Call(lk_Editor.Form, "mk_GroupView_DragOver", lk_Groups, lk_Drag);
          Assert.Equal(DragDropEffects.Move, lk_Drag.Effect);
          Gui.Call(lk_Editor.Form, "mk_GroupView_DragDrop", lk_Groups, lk_Drag);

          k_StringTable lk_Table = lk_Editor.Table;
          // The strings leave group 1 and join group 2 beside 20, while group -1 and the table
          // keep all three: a move, not a copy.
          Assert.Empty(lk_Table.Groups[1].Strings);
          Assert.Equal(new[] { 10, 11, 20 }, lk_Table.Groups[2].Strings.Keys);
          Assert.Equal(new[] { 10, 11, 20 }, lk_Table.Groups[-1].Strings.Keys);
          Assert.Equal(new[] { 10, 11, 20 }, lk_Table.Strings.Keys);
          Assert.True(Gui.Get<bool>(lk_Editor.Form, "mb_Dirty"));

          // A file from another program is refused, so no drop moves the strings again.
          DragEventArgs lk_File = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "a.txt" }), 0, lk_Over.X, lk_Over.Y, DragDropEffects.Copy, DragDropEffects.None);
          Gui.Call(lk_Editor.Form, "mk_GroupView_DragOver", lk_Groups, lk_File);
          Assert.Equal(DragDropEffects.None, lk_File.Effect);
        }
      });
    }

    [Fact]
    public void WordWrapSwitchesOffAndOn()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor())
        {
          TextBox lk_Text = lk_Editor.Get<TextBox>("mk_StringText");
          lk_Editor.Click("enableWordWrapToolStripMenuItem");
          // The first click turns wrapping off with both scroll bars; the second restores wrapping
          // with only the vertical one.
          Assert.False(lk_Text.WordWrap);
          Assert.Equal(ScrollBars.Both, lk_Text.ScrollBars);
          lk_Editor.Click("enableWordWrapToolStripMenuItem");
          Assert.True(lk_Text.WordWrap);
          Assert.Equal(ScrollBars.Vertical, lk_Text.ScrollBars);
        }
      });
    }

    [Fact]
    public void AboutShowsTheTitleAndVersion()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor())
        {
          string ls_Version = null;
          // The answer reads the version label and presses OK; the text listed is the dialog's
          // title, as it is no message box.
          var lk_Texts = Gui.Dialogs(() => lk_Editor.Click("mk_OpenInfoMenu"), f =>
          {
            ls_Version = Gui.Get<Label>(f, "mk_VersionLbl").Text;
            Gui.Get<Button>(f, "mk_OkBtn").PerformClick();
          });
          Assert.Equal(new[] { "About" }, lk_Texts);
          Assert.Equal("Version " + typeof(About).Assembly.GetName().Version, ls_Version);
        }
      });
    }

    [Fact]
    public void LeavingWithUnsavedChangesAsksFirst()
    {
      string ls_File = FileTests.WriteTable();
      // The file's text is kept to show that answering No writes nothing.
      string ls_Saved = File.ReadAllText(ls_File);
      Gui.Run(() =>
      {
        StringTableEditor lk_Form = null;
        // Each call opens a new editor on the file, edits string 10 and sets mb_Dirty directly;
        // the test itself closes the form, not a using block.
        System.Action<string> Change = s =>
        {
          Editor lk_Editor = new Editor(ls_File);
          lk_Form = lk_Editor.Form;
          EditTests.SelectGroup(lk_Editor, 1);
          EditTests.SelectStrings(lk_Editor, 10);
          lk_Editor.Click("mk_EditStringBtn");
          lk_Editor.Get<TextBox>("mk_StringText").Text = s;
          Gui.Set(lk_Form, "mb_Dirty", true);
        };

        // Cancel keeps the window open, No closes it without saving.
        Change("Not saved");
        // Cancel on the save prompt keeps the form.
        Gui.Dialogs(lk_Form.Close, Gui.Press(DialogResult.Cancel));
        Assert.False(lk_Form.IsDisposed);
        Gui.Dialogs(lk_Form.Close, Gui.Press(DialogResult.No));
        Assert.True(lk_Form.IsDisposed);
        Assert.Equal(ls_Saved, File.ReadAllText(ls_File));

        // Yes, then cancelling Save As for a table never saved, keeps the window open.
        using (Editor lk_New = new Editor())
        {
          Gui.Set(lk_New.Form, "mb_Dirty", true);
          // Two dialogs appear: the save prompt, answered Yes, and Save As, cancelled.
          Assert.Equal(2, Gui.Dialogs(lk_New.Form.Close, Gui.Press(DialogResult.Yes), Gui.Press(DialogResult.Cancel)).Count);
          Assert.False(lk_New.Form.IsDisposed);
        }

        // Yes on File > Exit stores the pending edit and saves, and the program ends.
        Change("Saved");
        // Application.Run runs a message loop until the form closes; the timer fires inside it,
        // disposes itself so it fires once, and picks File > Exit answering Yes.
        System.Windows.Forms.Timer lk_Timer = new System.Windows.Forms.Timer();
        lk_Timer.Tick += delegate
        {
          lk_Timer.Dispose();
          Gui.Dialogs(() => Gui.Get<ToolStripMenuItem>(lk_Form, "mk_FileExitMenu").PerformClick(), Gui.Press(DialogResult.Yes));
        };
        lk_Timer.Start();
        Application.Run(lk_Form);
        Assert.True(lk_Form.IsDisposed);
      });
      // Read back from disk after the loop ends, string 10 in 1033 holds the typed text, so the
      // pending edit was stored before saving.
      Assert.Equal("Saved", k_StringTable.LoadStringTable(ls_File).Strings[10].GetTranslation(1033).ms_Translation);
    }
  }
}
