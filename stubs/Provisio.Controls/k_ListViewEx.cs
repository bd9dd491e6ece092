// Stand-in for the Provisio.Controls library, which no package registry serves: a small working
// replacement of the members that String Table Editor calls, written from its callers. It is
// compiled into the program (see README.md).
using System.ComponentModel;
using System.Windows.Forms;

namespace Provisio.Controls
{
  public delegate void ListViewItemChangingHandler(object sender, ListViewItemChangingArgs e);

  /// <summary>
  /// Raised before an item's selection change is handed on. A handler that sets Cancel vetoes it.
  /// </summary>
  public class ListViewItemChangingArgs : CancelEventArgs
  {
    private readonly ListViewItem mk_Item;

    public ListViewItemChangingArgs(ListViewItem ak_Item)
    {
      mk_Item = ak_Item;
    }

    public ListViewItem Item
    {
      get { return mk_Item; }
    }
  }

  /// <summary>
  /// A ListView whose item selection changes can be vetoed through ItemSelectionChanging.
  /// </summary>
  public class k_ListViewEx : ListView
  {
    /// <summary>
    /// Set while a vetoed change is undone, so that the undoing is not handed on either.
    /// </summary>
    private bool mb_Reverting;

    public event ListViewItemChangingHandler ItemSelectionChanging;

    protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
    {
      if (mb_Reverting)
        return;

      ListViewItemChangingArgs lk_Args = new ListViewItemChangingArgs(e.Item);
      if (ItemSelectionChanging != null)
        ItemSelectionChanging(this, lk_Args);

      if (lk_Args.Cancel)
      {
        // The change does not stand: the item gets its former selection back, unseen by the
        // ItemSelectionChanged subscribers.
        mb_Reverting = true;
        try
        {
          e.Item.Selected = !e.IsSelected;
        }
        finally
        {
          mb_Reverting = false;
        }
        return;
      }
      base.OnItemSelectionChanged(e);
    }
  }
}
