/*
 * Checks the window opened with no file: its title names a new table, the language combo holds the
 * table's own default locale instance, and no strings exist.
 */
using System.Windows.Forms;
using Xunit;

namespace StringTableEditor.Tests
{
  public class StartTests
  {
    [Fact]
    public void StartsWithANewTableInTheDefaultLanguage()
    {
      Gui.Run(() =>
      {
        using (Editor lk_Editor = new Editor())
        {
          Assert.Equal(string.Format(Properties.Resources.TitleString, Properties.Resources.NewStringTable), lk_Editor.Form.Text);
          ToolStripComboBox lk_Combo = lk_Editor.Get<ToolStripComboBox>("mk_LangCombo");
          Assert.Same(lk_Editor.Table.DefaultLocale, lk_Combo.SelectedItem);
          Assert.Empty(lk_Editor.Table.Strings);
        }
      });
    }
  }
}
