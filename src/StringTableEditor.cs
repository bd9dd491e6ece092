/*
 * Runs the main editor window: a group list on the left, the strings of the selected group on the
 * right, and an edit panel below them. The e_StringViewState value in me_Status decides what the
 * panel and menus allow. StringEditUIUpdate is the single place that moves between states: it sets
 * control enablement, the OK button text and the menus, then loads the selected string into the
 * panel. The selection handlers of both list views pick the group or string and the next state. In
 * an edit state both views are disabled, and selection changes away from the remembered rows are
 * cancelled or undone. Edits reach the k_StringTable through SaveSelectedString and SaveString,
 * for the locale chosen in mk_LangCombo. Group -1 receives every string, group -2 is rebuilt per
 * locale as the missing-strings group, and mb_Dirty drives the save prompt before New, Open and
 * closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

using Provisio.Controls;

namespace StringTableEditor
{
   public partial class StringTableEditor : Form
   {
      /// <summary>
      /// String IDs are parsed and printed with the invariant culture, so the ID text in the boxes
      /// and the list does not depend on the user's regional settings.
      /// </summary>
      private static IFormatProvider mk_FormatProvider = CultureInfo.InvariantCulture;

      /// <summary>
      /// IsInEditMode treats Edit, New and TranslateEdit as edit states. View shows a string that
      /// has a translation for the chosen locale. Translate shows one that lacks it. Disabled is
      /// used when no single string is active and after a save.
      /// </summary>
      private enum e_StringViewState { View, Edit, New, Disabled, Translate, TranslateEdit } ;

      /// <summary>
      /// Item type of the string type combo. FillStringType sets the combo's DisplayMember to Text
      /// and its ValueMember to Type. FillString selects an item by index with (int)Type, so the
      /// items must be added in the enum's value order.
      /// </summary>
      private struct r_StringTypeItem
      {
         private readonly e_StringType me_Type;
         private readonly string ms_Text;
         public e_StringType Type
         {
            get { return me_Type; }
         }
         public string Text
         {
            get { return ms_Text; }
         }
         public r_StringTypeItem(e_StringType ae_Type, string as_Text)
         {
            me_Type = ae_Type;
            ms_Text = as_Text;
         }
      }

      /// <summary>
      /// The string shown in the edit panel, or null. FillString sets it to the string it shows,
      /// and the selection handlers and Deselect methods clear it.
      /// </summary>
      private k_String mk_StringSelected;
      /// <summary>
      /// The group whose strings fill the string view. The group selection handler sets it to null
      /// whenever zero or several groups are selected.
      /// </summary>
      private k_Group mk_GroupSelected;
      /// <summary>
      /// StringEditUIUpdate updates this whenever a string is selected. CreateNewString starts its
      /// search for a free ID from it when the ID box is empty.
      /// </summary>
      private int mi_LastEditedId;
      private k_StringTable mk_StringTable;
      /// <summary>
      /// Written by StringEditUIUpdate. FillString can still turn it into Translate afterwards when
      /// the shown string has no translation for the chosen locale.
      /// </summary>
      private e_StringViewState me_Status;
      private bool mb_Dirty;
      /// <summary>
      /// Set to true while FillStringView rebuilds the list and while CreateNewString clears the
      /// string selection. The string selection handler checks it before it refills the view.
      /// </summary>
      private bool mb_DisableStringUpdate;
      /// <summary>
      /// List row of the selected string. In an edit state, ItemSelectionChanging cancels selection
      /// of any other row, and a deselected remembered row is selected again. SaveSelectedString
      /// looks up the matching row again after the list is rebuilt.
      /// </summary>
      private ListViewItem mk_StringViewItem;
      /// <summary>
      /// The group row that counterpart rules keep selected while the panel is in an edit state.
      /// </summary>
      private ListViewItem mk_GroupViewItem;
      /// <summary>
      /// Set in the ItemDrag handler from the group view's first selected row, after DoDragDrop has
      /// returned.
      /// </summary>
      private int mi_DragGroup;
      /// <summary>
      /// Snapshot of the dragged strings, keyed by ID. DragOver rebuilds it and DragDrop moves the
      /// strings it holds.
      /// </summary>
      private Dictionary<int, k_String> mk_DragSelectedStrings;

      #region Constructors

      /// <summary>
      /// The first command line argument, if present, is the table to open. If loading fails,
      /// LoadFile shows the error and returns false, and an empty table is created instead, so
      /// mk_StringTable is set before any handler below can run.
      /// </summary>
      public StringTableEditor(string[] ak_Args)
      {
         InitializeComponent();
         // Mono's automatic size of the top tool strip panel covers the menu row alone and hides the
         // tool bars; without it, the panel takes the height of its rows. Mono also sizes a tool
         // strip text box by its text, so the empty boxes keep their designer widths as least width.
         toolStripContainer1.TopToolStripPanel.AutoSize = false;
         mk_SearchEdt.Control.MinimumSize = new Size(130, 0);
         mk_GotoIdEdt.Control.MinimumSize = new Size(50, 0);
         // The four type items are added once. Later tables only select among them.
         FillStringType();
         // At startup nothing is dirty, so the save prompt inside LoadFile answers No without
         // showing a dialog.
         if (ak_Args.Length == 0)
         {
            CreateNewStringTable();
         }
         else if (!LoadFile(ak_Args[0]))
         {
            CreateNewStringTable();
         }

			mk_GroupView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler( GroupView_ItemSelectionChanged );
			mk_StringView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler( StringView_ItemSelectionChanged );
         // This handler is attached only after the first table has filled the language combo. The
         // initial selection made by FillLanguages therefore does not run it. Index 0 would
         // otherwise open the languages dialog during construction.
         mk_LangCombo.SelectedIndexChanged += new EventHandler( LangCombo_SelectedIndexChanged );

			// The list holds a single image at index 0. CreateStringViewItem uses it to mark rows
			// whose string has no translation for the chosen locale.
			ImageList li = new ImageList();
			li.Images.Add(global::StringTableEditor.Properties.Resources.exclamation_mark);
			mk_StringView.SmallImageList=li;
			mk_DragSelectedStrings = new Dictionary<int, k_String>();
			// String rows can be dragged from the string view and dropped on a row of the group
			// view.
			mk_StringView.ItemDrag += new ItemDragEventHandler( mk_StringView_ItemDrag );
			mk_GroupView.DragEnter += new DragEventHandler( mk_GroupView_DragEnter );
			mk_GroupView.DragOver += new DragEventHandler( mk_GroupView_DragOver );
			mk_GroupView.DragDrop += new DragEventHandler( mk_GroupView_DragDrop );

      }

		/// <summary>
		/// Returns whether ae_State is an edit state, but it is not a pure query. It also disables
		/// both list views in an edit state and re-enables them otherwise. It calls UpdateStatus,
		/// which rebuilds group -2 for the chosen locale. Every handler that uses it as a guard
		/// triggers this refresh.
		/// </summary>
		private bool IsInEditMode(e_StringViewState ae_State)
		{
			bool b = (ae_State == e_StringViewState.Edit) || (ae_State == e_StringViewState.New) || (ae_State == e_StringViewState.TranslateEdit);
			mk_GroupView.Enabled=!b;
			mk_StringView.Enabled=!b;
			UpdateStatus();
			return b;
		}


		void mk_GroupView_DragDrop( object sender, DragEventArgs e )
		{
			// Each dragged string is taken out of the table and then added back to Strings and to
			// "All Strings" under the same key. This relies on RemoveString having removed the
			// Strings entry first.
			foreach ( var i in mk_DragSelectedStrings )
			{
				mk_StringTable.RemoveString( i.Value );
				// The target group is the group view's selected row. DragOver has moved that
				// selection onto the row under the pointer, and the group selection handler has
				// made it mk_GroupSelected.
				k_Group g = mk_GroupView.SelectedItems[0].Tag as k_Group;
				mk_StringTable.Strings.Add( i.Key, i.Value );
				mk_StringTable.Groups[ -1 ].AddString( i.Key, i.Value );
               mk_StringTable.Groups[ g.Id ].AddString( i.Key, i.Value );

				mb_Dirty = true;
			}
			// FillGroups clears both lists and selects the current group's row again.
			// FillStringView then lists that group's strings, which now include the moved ones.
			FillGroups();
			FillStringView();
		}

		/// <summary>
		/// Runs repeatedly while the pointer is over the group view. It refreshes the snapshot of
		/// dragged strings and moves the group selection onto the row under the pointer.
		/// </summary>
		void mk_GroupView_DragOver( object sender, DragEventArgs e )
		{
			// The drag data is the string view's live selection collection, passed in-process. It
			// is null for data from other programs.
			ListView.SelectedListViewItemCollection items = (ListView.SelectedListViewItemCollection)e.Data.GetData( typeof( ListView.SelectedListViewItemCollection ) );
			// After the selection below moves to another group, the string view is rebuilt without
			// selected rows and this collection is empty. The Count check keeps the snapshot taken
			// before that happened.
			if ( items != null && items.Count > 0 )
			{
				mk_DragSelectedStrings = new Dictionary<int, k_String>();
				foreach ( ListViewItem item in items )
				{
					k_String s = item.Tag as k_String;
					mk_DragSelectedStrings.Add( s.Id, s );
				}
			}
			// Data from another program holds no rows and is refused, so no drop moves the last snapshot.
			e.Effect = ( items != null ) ? e.AllowedEffect : DragDropEffects.None;

			if ( items != null )
			{
				// The row under the pointer is the first row whose top is above the pointer and
				// whose bottom is below it. Example: row tops 0, 17 and 34 with height 17, and
				// pointer Y 40: row 34 matches because 34 < 40 and 51 > 40. A pointer exactly on a
				// row top, such as Y 34, matches no row, because both comparisons are strict, and
				// the selection stays as it is.
				Point point = mk_GroupView.PointToClient( new Point( e.X, e.Y ) );
				ListViewItem item2 = null;
				foreach ( ListViewItem item in mk_GroupView.Items )
				{
					Point p = item.Position;
					if ( p.Y < point.Y )
					{
						if ( item.Position.Y + item.Bounds.Height > point.Y )
						{
							item2 = item;
							break;
						}
					}
				}
				if ( item2 != null )
				{
					// Strings are listed only while one group is selected, so during a string drag
					// SelectedItems[0] exists. Switching the selection raises the group selection
					// handler, which refills the string view for the new row.
					if ( item2.Index != mk_GroupView.SelectedItems[0].Index )
					{
						mk_GroupView.SelectedItems.Clear();
						item2.Selected = true;
					}
				}
			}
		}

		void mk_StringView_ItemDrag( object sender, ItemDragEventArgs e )
		{
			// DoDragDrop blocks until the drop is done or cancelled and offers only Move. The
			// following line runs after the drop.
			mk_StringView.DoDragDrop( mk_StringView.SelectedItems, DragDropEffects.Move );
			mi_DragGroup = ( mk_GroupView.SelectedItems[0].Tag as k_Group ).Id;
		}

		void mk_GroupView_DragEnter( object sender, DragEventArgs e )
		{
			// Any offered effect is accepted on entry. DragOver then refuses data that is not a
			// list of string rows.
			e.Effect = e.AllowedEffect;
      }

      /// <summary>
      /// Only the main tool strip follows this flag. Both callers pass true.
      /// </summary>
      private void StringtableLoadedUIUpdate(bool ab_StringtableLoaded)
      {
         mk_ToolStrip.Enabled = ab_StringtableLoaded;
      }


      /// <summary>
      /// The ID button and the type combo are disabled outside edit states. The text boxes are made
      /// read-only rather than disabled, which keeps their text selectable and scrollable while
      /// viewing.
      /// </summary>
      private void EnableControls(bool ab_Enabled)
      {
         foreach (var item in new Control[] { mk_NextFreeIdBtn, mk_StringTypeCombo })
            item.Enabled = ab_Enabled;
         foreach (var item in new[] { mk_StringWKNEdt, mk_StringText, mk_StringDescriptionEdt, mk_StringIdEdt })
            item.ReadOnly = !ab_Enabled;
      }

      #endregion Constructors

      #region Methods

      /// <summary>
      /// Central state change. The order matters. IsInEditMode gets the new state before me_Status
      /// is written, so the list views already follow it. UpdateMenus reads me_Status, so it runs
      /// after the write. FillString runs last and may still change me_Status to Translate.
      /// </summary>
      private void StringEditUIUpdate(e_StringViewState ae_ViewState)
      {
         bool b_IsEditMode = false;

         if (ae_ViewState == e_StringViewState.New ||
             ae_ViewState == e_StringViewState.Edit ||
             ae_ViewState == e_StringViewState.TranslateEdit)
            b_IsEditMode = true;

         EnableControls(b_IsEditMode);

         if (mk_StringSelected != null)
            mi_LastEditedId = mk_StringSelected.Id;

         // The OK button has something to act on only when a string is active. It is disabled when
         // the panel is empty.
         if (mk_StringSelected != null)
            mk_OkBtn.Enabled = true;
         else
            mk_OkBtn.Enabled = false;

         mk_OkBtn.Text = OkBtnText(ae_ViewState);

			mk_CancelBtn.Enabled = IsInEditMode(ae_ViewState);
			me_Status = ae_ViewState;

         // The reset button is enabled only while a filter text is entered.
         if (mk_SearchEdt.Text.Length != 0)
            mk_ResetSearchBtn.Enabled = true;
         else                                       
            mk_ResetSearchBtn.Enabled = false;


         UpdateMenus();
         FillString(mk_StringSelected);
      }


      /// <summary>
      /// Maps the state to the OK button caption. Translate and TranslateEdit show the translate
      /// text, View shows the edit text, and Edit, New and Disabled show OK. OkBtn_Click uses the
      /// same grouping to decide what a click does.
      /// </summary>
      private static string OkBtnText(e_StringViewState ae_State)
      {
         switch (ae_State)
         {
            case e_StringViewState.Translate:
            case e_StringViewState.TranslateEdit:
               return Properties.Resources.Translate;

            case e_StringViewState.View:
               return Properties.Resources.Edit;

            default:
               return Properties.Resources.Ok;
         }
      }


      /// <summary>
      /// Sets the enablement of every menu item and button from the state and the two selections.
      /// The sections run in order and later writes win. For example, the insert string button is
      /// first set by the edit-mode section and then set again by the group section. The group -1
      /// rule at the end overrides the group section.
      /// </summary>
      private void UpdateMenus()
      {
			// In an edit state all menus, both tool strips and the context menus are locked, so
			// only the OK and Cancel buttons act on the panel.
			if (IsInEditMode(me_Status) )
			{
				mk_StringsContextMenu.Enabled = false;
				mk_GroupsContextMenu.Enabled = false;
				mk_MainMenu.Enabled = false;

				mk_EditStringBtn.Enabled = false;
				mk_InsertStringBtn.Enabled = false;
				mk_TranslateStringBtn.Enabled = false;
				mk_ToolStrip.Enabled = false;
				mk_SearchStrip.Enabled = false;
			}
			else
			{
				mk_StringsContextMenu.Enabled = true;
				mk_GroupsContextMenu.Enabled = true;
				mk_MainMenu.Enabled = true;

				mk_EditStringBtn.Enabled = true;
				mk_InsertStringBtn.Enabled = true;
				mk_TranslateStringBtn.Enabled = true;
				mk_ToolStrip.Enabled = true;
				mk_SearchStrip.Enabled = true;
			}

      // In the translate states the selected string has no translation for this locale, so
      // deleting a translation is turned off and translating is turned on.
      if (me_Status == e_StringViewState.Translate ||
          me_Status == e_StringViewState.TranslateEdit)
      {
        mk_DeleteTranslationStringContextMenu.Enabled = false;
        mk_DeleteTranslationBtn.Enabled = false;
        mk_DeleteTranslationMenu.Enabled = false;
        mk_TranslateStringContextMenu.Enabled = true;
        mk_TranslateStringBtn.Enabled = true;
        mk_InsertTranslationMenu.Enabled = true;
      }
      else
      {
        // Delete translation needs both a selected row and an active string. Later sections can
        // narrow this further.
        if (mk_StringView.SelectedItems.Count >= 1 && mk_StringSelected != null)
        {
          mk_DeleteTranslationStringContextMenu.Enabled = true;
          mk_DeleteTranslationBtn.Enabled = true;
          mk_DeleteTranslationMenu.Enabled = true;
        }
        else
        {
          mk_DeleteTranslationStringContextMenu.Enabled = false;
          mk_DeleteTranslationBtn.Enabled = false;
          mk_DeleteTranslationMenu.Enabled = false;
        }
        mk_TranslateStringBtn.Enabled = false;
        mk_TranslateStringContextMenu.Enabled = false;
        mk_InsertTranslationMenu.Enabled = false;
      }

      // With no group, only inserting a group remains available. Inserting a string is off because
      // SaveSelectedString adds a new string to mk_GroupSelected.
      if (mk_GroupView.SelectedItems.Count == 0 && mk_GroupSelected == null)
      {
        mk_DeleteGroupMenu.Enabled = false;
        mk_DeleteGroupBtn.Enabled = false;
        mk_EditRenameMenu.Enabled = false;
				mk_RenameGroupBtn.Enabled=false;

				mk_DeleteGroupMenu.Enabled = false;
				mk_DeleteGroupBtn.Enabled=false;

        mk_InsertGroupsContextMenu.Enabled = true;
        mk_RenameGroupsContextMenu.Enabled = false;
        mk_DeleteGroupsContextMenu.Enabled = false;

				mk_InsertStringBtn.Enabled = false;
				mk_InsertStringContextMenu.Enabled = false;
				mk_InsertStringMenu.Enabled = false;
      }
      else if (mk_GroupView.SelectedItems.Count > 1)
		{
			mk_DeleteGroupMenu.Enabled = true;
			mk_DeleteGroupBtn.Enabled = true;
			mk_EditRenameMenu.Enabled = false;
			mk_RenameGroupBtn.Enabled = false;
					
			mk_DeleteGroupMenu.Enabled = true;
			mk_DeleteGroupBtn.Enabled = true;
			
			mk_InsertGroupsContextMenu.Enabled = true;
			mk_RenameGroupsContextMenu.Enabled = false;
			mk_DeleteGroupsContextMenu.Enabled = true;

			mk_InsertStringBtn.Enabled = false;
			mk_InsertStringContextMenu.Enabled = false;
			mk_InsertStringMenu.Enabled = false;
		}
		else
		{
			mk_DeleteGroupMenu.Enabled = true;
			mk_DeleteGroupBtn.Enabled = true;
			mk_EditRenameMenu.Enabled = true;
			mk_RenameGroupBtn.Enabled=true;
			mk_DeleteGroupMenu.Enabled = true;
			mk_DeleteGroupBtn.Enabled=true;
			mk_InsertGroupsContextMenu.Enabled = true;
			mk_RenameGroupsContextMenu.Enabled = true;
			mk_DeleteGroupsContextMenu.Enabled = true;

			mk_InsertStringBtn.Enabled = true;
			mk_InsertStringContextMenu.Enabled = true;
			mk_InsertStringMenu.Enabled = true;
		}

      // The string section applies only when a row is selected or a string is active.
      if (mk_StringView.SelectedItems.Count == 0 && mk_StringSelected == null)
      {
        mk_DeleteStringMenu.Enabled = false;
				mk_DeleteStringBtn.Enabled = false;
				mk_DeleteStringStringContextMenu.Enabled = false;
				mk_SelectAllStringContextMenu.Enabled = false;

				mk_EditEditStringMenu.Enabled = false;
				mk_EditStringBtn.Enabled = false;
				mk_EditStringMenu.Enabled = false;

			}
			else
			{
				mk_DeleteStringMenu.Enabled = true;
				mk_DeleteStringBtn.Enabled = true;
				mk_DeleteStringStringContextMenu.Enabled = true;
				mk_SelectAllStringContextMenu.Enabled = true;

				// b is true when every selected string has a translation for the chosen locale.
				bool b = !StringWithNoTranslationSelected();

				// With several rows selected, editing is off. Delete translation stays on only if
				// every selected string has a translation. Example: two rows selected, one
				// untranslated, so b is false and both delete translation and edit are disabled.
				if (mk_StringView.SelectedItems.Count > 1)
				{
					mk_DeleteTranslationStringContextMenu.Enabled = b;
					mk_DeleteTranslationBtn.Enabled = b;
					mk_DeleteTranslationMenu.Enabled = b;

					mk_EditEditStringMenu.Enabled = false;
					mk_EditStringBtn.Enabled = false;
					mk_EditStringMenu.Enabled = false;
				}
				else
				{
					// With one row selected, editing is offered only when a translation exists. An
					// untranslated string goes through Translate instead.
					mk_EditEditStringMenu.Enabled = b;
					mk_EditStringBtn.Enabled = b;
					mk_EditStringMenu.Enabled = b;
				}
        
         
      }

         // Group -1 can never be renamed or deleted. DeleteSelectedGroups also skips it. This
         // check runs last so that it overrides the group section above.
         if (mk_GroupSelected != null && mk_GroupSelected.Id == -1)
         {
            mk_DeleteGroupMenu.Enabled = false;
            mk_DeleteGroupBtn.Enabled = false;
            mk_RenameGroupBtn.Enabled = false;
            mk_EditRenameMenu.Enabled = false;
            mk_RenameGroupsContextMenu.Enabled = false;
            mk_DeleteGroupsContextMenu.Enabled = false;
         }
      }

      /// <summary>
      /// Checks each selected row for a translation exactly in the chosen locale, not the nearest
      /// one. It stops at the first row without one. An empty selection gives false.
      /// </summary>
      private bool StringWithNoTranslationSelected()
      {
         bool b_StringWithNoTranslationSelected = false;

         foreach (ListViewItem i in mk_StringView.SelectedItems)
         {
            k_String s = (k_String)i.Tag;
            // The cast requires the combo's selected item to be a k_Locale rather than the string
            // entry at index 0.
            if (i.Selected && s.GetTranslation(((k_Locale)mk_LangCombo.SelectedItem).LocaleId) == null)
            {
               b_StringWithNoTranslationSelected = true;
               break;
            }
         }
         return b_StringWithNoTranslationSelected;
      }

      /// <summary>
      /// Loads a string into the edit panel and makes it mk_StringSelected. Null clears every field
      /// and the type combo.
      /// </summary>
      private void FillString(k_String ak_String)
      {
         if (ak_String != null)
         {
            bool b_NotFound = false;
            string s = string.Empty;
            // A string from CreateNewString that is not yet in the table shows empty text and is
            // not flagged as missing.
            if (mk_StringTable.Strings.ContainsKey(ak_String.Id))
            {
               s = GetTranslation(ak_String, out b_NotFound);
            }

            // A missing translation turns the state into Translate, except while a translation or
            // a new string is being entered. Example: after a save, Disabled on an untranslated
            // string becomes Translate.
            if (b_NotFound &&
                me_Status != e_StringViewState.TranslateEdit &&
                me_Status != e_StringViewState.New)
            {
               me_Status = e_StringViewState.Translate;
            }

            mk_StringIdEdt.Text = ak_String.Id.ToString(mk_FormatProvider);

				if (ak_String.MetaInfo.ms_Name != null)
					mk_StringWKNEdt.Text = ak_String.MetaInfo.ms_Name;
				else
					mk_StringWKNEdt.Text = string.Empty;

            // Selects the combo item by position. This relies on FillStringType adding the items
            // in enum value order.
            mk_StringTypeCombo.SelectedIndex = (int)ak_String.Type;

				// The text is split on CRLF into lines. SaveString joins them back with CRLF, so
				// line breaks are stored as CRLF.
				mk_StringText.Lines = s.Split(new string[] { "\r\n" }, StringSplitOptions.None);

				if (ak_String.MetaInfo.ms_Description != null)
					mk_StringDescriptionEdt.Lines = ak_String.MetaInfo.ms_Description.Split(new string[] { "\r\n" }, StringSplitOptions.None);
				else
					mk_StringDescriptionEdt.Text = string.Empty;
            
            mk_StringTypeCombo.SelectedValue = ak_String.Type;         
            mk_StringSelected = ak_String;
            return;
         }
         else
         {
            mk_StringIdEdt.Text = string.Empty;
				mk_StringWKNEdt.Text = string.Empty;
            mk_StringText.Text = string.Empty;
				mk_StringDescriptionEdt.Text = string.Empty;
            mk_StringTypeCombo.SelectedIndex = -1;
            mk_StringSelected = null;
         }      
      }

      /// <summary>
      /// Returns the text for the chosen locale. If the string has no translation for it, the
      /// method uses whatever the table's nearest translation is, and an empty text if there is
      /// none. ab_NotFound is true whenever the exact locale is missing, even when text from
      /// another locale is returned. Translating a string therefore starts from that fallback text.
      /// </summary>
      private string GetTranslation(k_String ak_String, out bool ab_NotFound)
      {
         k_Translation t = ak_String.GetTranslation(((k_Locale)mk_LangCombo.SelectedItem).LocaleId);
         ab_NotFound = false;
         if (t == null)
         {
            t = mk_StringTable.GetNearestTranslation(ak_String.Id, ((k_Locale)mk_LangCombo.SelectedItem).LocaleId);
            if (t == null)
               t = new k_Translation(((k_Locale)mk_LangCombo.SelectedItem).LocaleId, string.Empty);
            ab_NotFound = true;
         }
         return t.ms_Translation;
      }

      /// <summary>
      /// Builds a row with three columns: the ID, the well-known name and the text for the chosen
      /// locale. Rows missing that locale are red and carry image 0. A row whose string is
      /// mk_StringSelected is created already selected, which carries the selection across list
      /// rebuilds.
      /// </summary>
      private ListViewItem CreateStringViewItem(k_String ak_String)
      {
         bool b_NotFound = false;
         string s = string.Empty;

         if (mk_StringTable.Strings.ContainsKey(ak_String.Id))
         {
            s = GetTranslation(ak_String, out b_NotFound);
         }

         string s1 = s;

         // Only the first line of a multi-line text is shown. Example: "Hello\r\nWorld" is shown
         // as "Hello (...)".
         if (s.IndexOf('\r') != -1)
         {
            s1 = string.Format("{0}{1}", s1.Substring(0, s1.IndexOf('\r')), " (...)");
         }

         var v_Item = new ListViewItem(new string[] { ak_String.Id.ToString(mk_FormatProvider), ak_String.MetaInfo.ms_Name, s1 });

         if (b_NotFound)
         {
            v_Item.ImageIndex = 0;
            v_Item.ForeColor = Color.Red;
         }
         v_Item.Tag = ak_String;
         if (mk_StringSelected == ak_String)
            v_Item.Selected = true;
         return v_Item;
      }

      /// <summary>
      /// Refills the string view for the selected group and does nothing without one. Without a
      /// filter text the group's strings are listed. With a filter, the selection is dropped and
      /// UpdateSearch lists the matches.
      /// </summary>
      private void FillStringView()
      {
         if (mk_GroupSelected != null)
         {
            if (mk_SearchEdt.Text.Length == 0)
            {
               // Group -2 is rebuilt for the chosen locale before it is listed. mk_GroupSelected
               // is then read again from the table so that it refers to the group now stored under
               // -2.
               if (mk_GroupSelected.Id == -2)
               {
                  mk_StringTable.UpdateVirtualMissingStringsGroup(((k_Locale)mk_LangCombo.SelectedItem).LocaleId);
                  mk_GroupSelected = mk_StringTable.Groups[-2];
               }
               mb_DisableStringUpdate = true;
               mk_StringLabel.Text = global::StringTableEditor.Properties.Resources.AStrings;
               FillStringView(mk_GroupSelected.Strings);
               mb_DisableStringUpdate = false;

               if (mk_StringViewItem != null)
                  mk_StringViewItem.EnsureVisible();
            }
            else
            {
               mk_StringLabel.Text = global::StringTableEditor.Properties.Resources.StringsFiltered;
               mk_StringSelected = null;
               UpdateSearch();
            }
         }
      }

      /// <summary>
      /// Clears and refills the list in key order. The SortedDictionary keeps the rows ascending by
      /// ID, which the ordered insert in CreateNewString depends on.
      /// </summary>
      private void FillStringView(SortedDictionary<int, k_String> ak_Strings)
      {
         mk_StringView.Items.Clear();
         ListViewItem v_Item;
         foreach (var i in ak_Strings.Values)
         {
            v_Item = CreateStringViewItem(i);
            mk_StringView.Items.Add(v_Item);
         }
      }

      /// <summary>
      /// Adds a group row with its ID and name. The row is selected when it is the current group,
      /// which keeps the group selection across FillGroups.
      /// </summary>
      private ListViewItem AddGroupToView(k_Group ak_Group)
      {
         ListViewItem lvi = new ListViewItem(new string[] { ak_Group.Id.ToString(mk_FormatProvider), ak_Group.Name });
         lvi.Tag = ak_Group;
         if (ak_Group == mk_GroupSelected)
         {
            lvi.Selected = true;
         }
         mk_GroupView.Items.Add(lvi);
         return lvi;
      }

      private void FillGroups()
      {
         mk_GroupView.Items.Clear();
         // The string view is cleared as well; callers that need the strings call FillStringView
         // afterwards. Adding the selected group raises the selection handler, which rebuilds
         // group -2, so the loop runs over a copy.
         mk_StringView.Items.Clear();
         foreach (var i in mk_StringTable.Groups.Values.ToArray())
         {
            AddGroupToView(i);        
         }
      }

      /// <summary>
      /// Lists the strings of the selected group whose nearest translation for the chosen locale
      /// contains the filter text. The match ignores case and is not anchored. Example: the filter
      /// "ok" matches "OK" and "Book". Strings without any nearest translation are left out.
      /// </summary>
      private void UpdateSearch()
      {
         if (mk_GroupSelected != null)
         {
            SortedDictionary<int, k_String> strings = new SortedDictionary<int, k_String>();
            k_Translation translation;
            foreach (var i in mk_GroupSelected.Strings.Values)
            {
               translation = mk_StringTable.GetNearestTranslation(i.Id, ((k_Locale)mk_LangCombo.SelectedItem).LocaleId);
               if (translation != null && translation.ms_Translation.ToLower().Contains(mk_SearchEdt.Text.ToLower()))
               {
                  strings.Add(i.Id, i);
               }
            }
            DeselectStrings();
            FillStringView(strings);
         }

      }


      /// <summary>
      /// The combo shows the Text of each item. FillString reads the items back by enum index, so
      /// this order must match the enum's values.
      /// </summary>
      private void FillStringType()
      {
         mk_StringTypeCombo.ValueMember = "Type";
         mk_StringTypeCombo.DisplayMember = "Text";
         mk_StringTypeCombo.Items.Clear();
         mk_StringTypeCombo.Items.Add(new r_StringTypeItem(e_StringType.TextPlain, "text/plain"));
         mk_StringTypeCombo.Items.Add(new r_StringTypeItem(e_StringType.TextHtml, "text/html"));
         mk_StringTypeCombo.Items.Add(new r_StringTypeItem(e_StringType.TextXml, "text/xml"));
         mk_StringTypeCombo.Items.Add(new r_StringTypeItem(e_StringType.ApplicationXHtmlXml, "application/xhtml+xml"));
      }

      /// <summary>
      /// Rebuilds the language combo. Index 0 is always the "Add new language..." entry and the
      /// table's locales follow from index 1. With no locales the combo stays empty.
      /// </summary>
      private void FillLanguages()
      {
         mk_LangCombo.Items.Clear();
         if (mk_StringTable.Locales.Count > 0)
         {
            mk_LangCombo.Items.Add("Add new language...");
            foreach (k_Locale l in mk_StringTable.Locales.Values)
            {
               mk_LangCombo.Items.Add(l);

            }
            // A table without a default locale gets its first listed locale as default. This
            // writes to the table itself.
            if (mk_StringTable.DefaultLocale == null)
            {
               mk_StringTable.mi_DefaultLocaleId = ((k_Locale)mk_LangCombo.Items[1]).LocaleId;
            }

            // Selecting an item raises LangCombo_SelectedIndexChanged once that handler is
            // attached. The handler refreshes the status line and the string view.
            if (mk_LangCombo.Items.Contains(mk_StringTable.DefaultLocale))
               mk_LangCombo.SelectedItem = mk_StringTable.DefaultLocale;
            else
               mk_LangCombo.SelectedIndex = 1;
         }
      }

      private void InitStringTableViews()
      {
         // The previous table's selection is dropped first: clearing the lists raises no deselection.
         DeselectGroups();
         DeselectStrings();
         // The lists are filled and the languages set before StringEditUIUpdate runs, because it
         // reaches UpdateMenus and UpdateStatus, which read the chosen locale.
         FillGroups();
         FillLanguages();
         StringEditUIUpdate(e_StringViewState.Disabled);
      }

      private void CreateNewStringTable()
      {
         // Clearing the file name makes the first Save go through Save As.
         mk_SaveFile.FileName = string.Empty;
         // The mask keeps the low ten bits of the LCID, its primary language part. Example: 0x0407
         // & 0x3FF gives 0x007.
         mk_StringTable = new k_StringTable(System.Globalization.CultureInfo.CurrentCulture.LCID & 0x3FF);
         InitStringTableViews();
         StringtableLoadedUIUpdate(true);
         SetTitle(global::StringTableEditor.Properties.Resources.NewStringTable);
         mi_LastEditedId = 0;
         mb_Dirty = false;
      }


      private DialogResult ShowRenameDialog(k_Group ak_Group)
      {
         RenameGroup g = new RenameGroup(ak_Group);
         return g.ShowDialog(this);
      }


      /// <summary>
      /// Does nothing in an edit state. It takes the next free group ID from 0 and lets the rename
      /// dialog name the group. The group is added to the table only when the dialog returns OK.
      /// </summary>
      private void CreateNewGroup()
      {
			if ( IsInEditMode(me_Status) )
				return;

         int i_NextID = mk_StringTable.FindNextFreeGroupId(0);
         var group = new k_Group(i_NextID, string.Empty);
         var g_ResultDialog = ShowRenameDialog(group);
         if (g_ResultDialog == DialogResult.OK)
         {
            DeselectGroups();
            mk_StringTable.Groups.Add(i_NextID, group);
            var v_Item = AddGroupToView(group);
            // The field is cleared so that selecting the new row goes through the group selection
            // handler, which sets the group and fills the string view.
            mk_GroupSelected = null;
            v_Item.Selected = true;
            mk_GroupView.EnsureVisible(v_Item.Index);
            mk_StringSelected = null;
            mk_GroupView.Focus();
            mb_Dirty = true;
         }
      }


      /// <summary>
      /// Does nothing in an edit state. It creates a string with a free ID, inserts its row in ID
      /// order and enters the New state. The string is stored only when OK is pressed, and the
      /// table is marked dirty at once.
      /// </summary>
      private void CreateNewString()
      {
			if ( IsInEditMode(me_Status) )
				return;

         mb_DisableStringUpdate = true;
         DeselectStrings();
         mb_DisableStringUpdate = false;

         // The search starts from the ID box when it has text, otherwise from the last edited ID.
         // A box with non-numeric text makes TryParse yield 0. Example: "abc" starts the search at
         // 0.
         int i_NextID = mi_LastEditedId;
         if (mk_StringIdEdt.Text.Length > 0)
            int.TryParse(mk_StringIdEdt.Text, out i_NextID);
         i_NextID = mk_StringTable.FindNextFreeStringId(i_NextID);

         k_String v_String = new k_String(i_NextID);
         var v_Item = CreateStringViewItem(v_String);
         v_Item.Selected = true;

         // The new row goes before the first row with an equal or larger ID. If there is none, the
         // row is still not in the list, its Index is -1, and it is appended.
         foreach (ListViewItem item in mk_StringView.Items)
         {
            var v_CurrentString = (k_String)item.Tag;
            if (v_CurrentString.Id >= v_String.Id)
            {
               mk_StringView.Items.Insert(item.Index, v_Item);
               break;
            }
         }
         if (v_Item.Index == -1)
         {
            mk_StringView.Items.Add(v_Item);
         }
         mk_StringView.EnsureVisible(v_Item.Index);
         StringEditUIUpdate(e_StringViewState.New);
         SelectStringText(); 
			mb_Dirty = true;
      }


      private void SetTitle(string as_TitleAdd)
      {
         this.Text = string.Format(Properties.Resources.TitleString, as_TitleAdd);
      }


      /// <summary>
      /// Writes the panel fields into mk_StringSelected. It returns true when there is nothing to
      /// save. It returns false after showing a message for a duplicate ID or for an ID that cannot
      /// be parsed.
      /// </summary>
      private bool SaveString()
      {
         try
         {
            if (mk_StringSelected == null)
               return true;

            // A parse failure here is caught below before anything has changed. Example: "12a"
            // raises FormatException and "99999999999" raises OverflowException.
            if (mk_StringSelected.Id != int.Parse(mk_StringIdEdt.Text, mk_FormatProvider))
            {
               // A duplicate is checked only when the ID changed, so saving under the string's own
               // ID is allowed.
               if (mk_StringTable.Strings.ContainsKey(int.Parse(mk_StringIdEdt.Text, mk_FormatProvider)))
               {
                  MessageBox.Show(string.Format(Properties.Resources.ErrorDuplicateId, mk_StringIdEdt.Text), Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                  mk_StringIdEdt.Focus();
                  mk_StringIdEdt.SelectAll();
                  return false;
               }
               // A changed ID re-keys the string in the table and in every group that holds it:
               // removed under the old key, added under the new one.
               int i_OldId = mk_StringSelected.Id;
               mk_StringTable.Strings.Remove(mk_StringSelected.Id);
               mk_StringSelected.Id = int.Parse(mk_StringIdEdt.Text, mk_FormatProvider);
               mk_StringTable.Strings.Add(mk_StringSelected.Id, mk_StringSelected);
               foreach (var v_Group in mk_StringTable.Groups.Values)
                  if (v_Group.Strings.Remove(i_OldId))
                     v_Group.Strings.Add(mk_StringSelected.Id, mk_StringSelected);
            }

            int i_LocaleId = ((k_Locale)mk_LangCombo.SelectedItem).LocaleId;
				mk_StringSelected.Type = ( (r_StringTypeItem)mk_StringTypeCombo.SelectedItem ).Type;

            // The text is stored as the translation for the chosen locale and replaces any earlier
            // text for that locale.
            mk_StringSelected.SetTranslation(new k_Translation(i_LocaleId, string.Join("\r\n",mk_StringText.Lines)));

				k_String.r_MetaInformation sm = new k_String.r_MetaInformation();
				// A whitespace-only name is stored as null. Any other name is kept untrimmed. The
				// description is always a string, empty when the box is empty.
				sm.ms_Name = (mk_StringWKNEdt.Text.Trim() != string.Empty) ? mk_StringWKNEdt.Text : null;
				sm.ms_Description = string.Join("\r\n", mk_StringDescriptionEdt.Lines);
				mk_StringSelected.MetaInfo = sm;

            mb_Dirty = true;
         }
         catch (Exception fe) when (fe is FormatException || fe is OverflowException)
         {
            MessageBox.Show(string.Format(Properties.Resources.ErrorValidation, fe.Message), Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Asks once, in singular or plural wording. It then removes each confirmed group except -1.
      /// It returns true only if at least one group was removed, and callers refill the group list
      /// only then. Selection, state and the dirty flag are reset on any Yes answer.
      /// </summary>
      private bool DeleteSelectedGroups()
      {
         bool b_GroupIsDeleted = false;
         if (mk_GroupView.SelectedItems.Count > 0)
         {
            string s_TextToAsk = Properties.Resources.QuestionDeleteGroups;
            if (mk_GroupView.SelectedItems.Count == 1)
               s_TextToAsk = Properties.Resources.QuestionDeleteGroup;
            DialogResult v_Result = MessageBox.Show(s_TextToAsk, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.YesNo);
            if (v_Result == DialogResult.Yes)
            {
               foreach (ListViewItem item in mk_GroupView.SelectedItems)
               {
                  k_Group v_Group = (k_Group)item.Tag;
                  if (v_Group.Id != -1)
                  {
                     mk_StringTable.RemoveGroup(v_Group);
                     b_GroupIsDeleted = true;
                  }
               }
               mk_GroupSelected = null;
               mk_GroupView.SelectedItems.Clear();
               StringEditUIUpdate(e_StringViewState.Disabled);
               mb_Dirty = true;
            }
         }
         return b_GroupIsDeleted;
      }

      /// <summary>
      /// Removes every selected string from the table after one confirmation and returns whether
      /// any was removed. The panel goes to Disabled, and callers refill the string view.
      /// </summary>
      private bool DeleteSelectedString()
      {
         bool b_CurrentStringIsDeleted = false;
         if (mk_StringView.SelectedItems.Count > 0)
         {
            string s_TextToAsk = Properties.Resources.QuestionDeleteStrings;
            if (mk_StringView.SelectedItems.Count == 1)
               s_TextToAsk = Properties.Resources.QuestionDeleteString;
            DialogResult v_Result = MessageBox.Show(s_TextToAsk, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.YesNo);
            if (v_Result == DialogResult.Yes)
            {
               foreach (ListViewItem item in mk_StringView.SelectedItems)
               {
                  k_String v_StringToDelete = (k_String)item.Tag;
                  mk_StringTable.RemoveString(v_StringToDelete);
                  b_CurrentStringIsDeleted = true;
               }
               DeselectStrings();
					StringEditUIUpdate( e_StringViewState.Disabled );
               mb_Dirty = true;
            }
         }
         return b_CurrentStringIsDeleted;
      }

      /// <summary>
      /// Removes the chosen locale's translation from each selected string. When a string has no
      /// translations left, a second question asks whether to delete the whole string. Example: a
      /// string translated only into the chosen locale triggers that question. The method returns
      /// true on any Yes answer to the first question.
      /// </summary>
      private bool DeleteSelectedTranslation()
      {
         bool b_TranslationIsDeleted = false;
         if (mk_StringView.SelectedItems.Count > 0)
         {
            string s_TextToAsk = Properties.Resources.QuestionDeleteTranslations;
            if (mk_StringView.SelectedItems.Count == 1)
               s_TextToAsk = Properties.Resources.QuestionDeleteTranslation;
            DialogResult v_Result = MessageBox.Show(s_TextToAsk, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.YesNo);
            if (v_Result == DialogResult.Yes)
            {
               foreach (ListViewItem item in mk_StringView.SelectedItems)
               {
                  k_String v_StringWithTrans = (k_String)item.Tag;
                  v_StringWithTrans.Translations.Remove(((k_Locale)mk_LangCombo.SelectedItem).LocaleId);
                  if (v_StringWithTrans.Translations.Count == 0)
                  {
                     DialogResult d = MessageBox.Show(string.Format(Properties.Resources.QuestionDeleteStringTrans, v_StringWithTrans.Id), Properties.Resources.StringTableEditorTitle, MessageBoxButtons.YesNo);
                     if (d == DialogResult.Yes)
                     {
                        mk_StringTable.RemoveString(v_StringWithTrans);
                     }
                  }
                  b_TranslationIsDeleted = true;
               }

               StringEditUIUpdate(e_StringViewState.Disabled);
               mb_Dirty = true;
            }
         }
         return b_TranslationIsDeleted;
      }


      /// <summary>
      /// Each deselection raises the group selection handler. The field is set to null afterwards
      /// anyway.
      /// </summary>
      private void DeselectGroups()
      {
         foreach (ListViewItem item in mk_GroupView.SelectedItems)
         {
            item.Selected = false;
         }
         mk_GroupSelected = null;
      }

      private void DeselectStrings()
      {
         foreach (ListViewItem item in mk_StringView.SelectedItems)
         {
            item.Selected = false;
         }
         mk_StringSelected = null;
      }

		/// <summary>
		/// Stores the panel into the table, then rebuilds the list and selects and focuses the
		/// saved row again. In Disabled and Translate there is nothing being edited, so it returns
		/// at once.
		/// </summary>
		private void SaveSelectedString()
      {
         if (me_Status == e_StringViewState.Disabled || me_Status == e_StringViewState.Translate)
            return;

         // The string is looked up in the table by the ID of the first selected row, and the group
         // is taken from the group view.
         if (mk_StringView.SelectedItems.Count != 0)
            mk_StringSelected = mk_StringTable.GetString(((k_String)mk_StringView.SelectedItems[0].Tag).Id);
         if (mk_GroupView.SelectedItems.Count != 0)
            mk_GroupSelected = (k_Group)mk_GroupView.SelectedItems[0].Tag;

         if (SaveString())
         {
            // New and edited strings are added to the selected group and to group -1. A
            // TranslateEdit only adds text to a string that is already placed.
            if (me_Status == e_StringViewState.New || me_Status == e_StringViewState.Edit)
            {
               mk_GroupSelected.AddString(mk_StringSelected.Id, mk_StringSelected);
               // Every string of the table is also in "All Strings".
               mk_StringTable.Groups[-1].AddString(mk_StringSelected.Id, mk_StringSelected);
            }
            StringEditUIUpdate(e_StringViewState.Disabled);
            // The old row is remembered before the rebuild. Its Tag identifies the string's row
            // among the new rows.
            ListViewItem v_ItemToSearch = mk_StringViewItem;
            FillStringView();
            foreach (ListViewItem item in mk_StringView.Items)
            {
               if (item.Tag == v_ItemToSearch.Tag)
                  mk_StringViewItem = item;
            }
            if (mk_StringViewItem != null)
            {
               mk_StringViewItem.Selected = true;
               mk_StringViewItem.Focused = true;
            }
            mk_StringView.Focus();
         }
      }

      /// <summary>
      /// Selects the group and the row for an ID. The first pass skips group -1 so that a real
      /// group is preferred. The second pass accepts any group, including -1 and -2. Selecting a
      /// group row fills the string view, and then the string row is searched there. With a filter
      /// active, the row can be missing from a group, and the next group is tried.
      /// </summary>
      private void SelectString(int ai_Id)
      {
         DeselectGroups();
         DeselectStrings();
         bool b_Found = false;
         k_String v_String = null;

         // Selecting a group row rebuilds group -2, so the loops run over a copy of the groups.
         foreach (var item in mk_StringTable.Groups.Values.ToArray())
         {
            if (!b_Found && item.Id != -1 && item.Strings.ContainsKey(ai_Id))
            {
               foreach (ListViewItem i in mk_GroupView.Items)
               {
                  if (((k_Group)i.Tag).Id == item.Id)
                  {
                     i.Selected = true;
                     break;
                  }
               }
               foreach (ListViewItem i in mk_StringView.Items)
               {
                  if (((k_String)i.Tag).Id == ai_Id)
                  {
                     i.Selected = true;
                     v_String = (k_String)i.Tag;
                     b_Found = true;
                     break;
                  }
               }
            }
         }
         if (!b_Found)
         {
            foreach (var item in mk_StringTable.Groups.Values.ToArray())
            {
               if (item.Strings.ContainsKey(ai_Id))
               {
                  foreach (ListViewItem i in mk_GroupView.Items)
                  {
                     if (((k_Group)i.Tag).Id == item.Id)
                     {
                        i.Selected = true;
                        break;
                     }
                  }
                  foreach (ListViewItem i in mk_StringView.Items)
                  {
                     if (((k_String)i.Tag).Id == ai_Id)
                     {
                        i.Selected = true;
                        v_String = (k_String)i.Tag;
                        b_Found = true;
                        break;
                     }
                  }
               }
            }

            // The ID is in no listed group, so a message is shown and the Goto box is focused
            // again.
            if (!b_Found)
            {
               MessageBox.Show(Properties.Resources.NoStringFound, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               mk_GotoIdEdt.SelectAll();
               mk_GotoIdEdt.Focus();
               return;
            }
         }

			mk_StringView.Focus();
         mk_StringSelected = v_String;

      }


      /// <summary>
      /// Asks Yes/No/Cancel only when the table is dirty. A clean table answers No, so callers go
      /// ahead without saving.
      /// </summary>
      private DialogResult DirtyQuestion()
      {
         if (mb_Dirty)
         {
            return MessageBox.Show(Properties.Resources.QuestionSaveChanges, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
         }
         return DialogResult.No;
      }


      /// <summary>
      /// The chosen file name without its extension becomes the table's base name. Filter 1 writes
      /// the single-file format and filter 2 calls SaveFiles. Cancelling leaves mb_Dirty set, and
      /// callers use that to stop.
      /// </summary>
      private void SaveFileAs()
      {
			DialogResult result = mk_SaveFile.ShowDialog();
			if ( result == DialogResult.OK )
			{
				mk_StringTable.ms_Basename = Path.GetFileNameWithoutExtension( mk_SaveFile.FileName );
				if ( mk_SaveFile.FilterIndex == 1 )
					mk_StringTable.SaveAsOneFile( mk_SaveFile.FileName );
				else
					mk_StringTable.SaveFiles( mk_SaveFile.FileName );
            SetTitle(Path.GetFileName(mk_SaveFile.FileName));
				mb_Dirty = false;
			}
		}

		/// <summary>
		/// Reuses the last file name and format. LoadFile sets the format from LastWasSingleFile,
		/// and Save As sets it from the chosen filter. With no name, as after New, it falls back to
		/// Save As.
		/// </summary>
		private void SaveFile()
		{
			if ( !string.IsNullOrEmpty( mk_SaveFile.FileName ) )
			{
				if ( mk_SaveFile.FilterIndex == 1 )
					mk_StringTable.SaveAsOneFile( mk_SaveFile.FileName );
				else
					mk_StringTable.SaveFiles( mk_SaveFile.FileName );
				mb_Dirty = false;
			}
			else
			{
				SaveFileAs();
			}
		}

      /// <summary>
      /// Enters TranslateEdit. FillString then loads the fallback text from GetTranslation, which
      /// is saved under the chosen locale when OK is pressed.
      /// </summary>
      private void TranslateSelected()
      {
         StringEditUIUpdate(e_StringViewState.TranslateEdit);
         mk_StringText.Focus();
      }

      private void SelectStringText()
      {
         mk_StringText.Focus();
         mk_StringText.SelectAll();
      }


      /// <summary>
      /// Enter or a double click on a single row starts translating if the string lacks the chosen
      /// locale, and starts editing otherwise. Several selected rows do nothing.
      /// </summary>
      private void StringViewEdit()
      {
         if (mk_StringView.SelectedItems.Count == 1)
         {
            if (StringWithNoTranslationSelected())
            {
               TranslateSelected();
               return;
            }
            else
            {
               StringEditUIUpdate(e_StringViewState.Edit);
               SelectStringText();
            }
         }
      }

      private void ShowRenameGroupDialog()
      {
         if (mk_GroupSelected != null)
         {
            // The dialog's result is ignored, so the table is marked dirty and the groups are
            // refilled even on cancel. The selected string is dropped because FillGroups also
            // clears the string list.
            ShowRenameDialog(mk_GroupSelected);
            mk_StringSelected = null;
				mb_Dirty = true;
				FillGroups();
         }
         else
         {
            MessageBox.Show(Properties.Resources.PleaseSelectGroup, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
      }

      //-----------------------------------------------------------
      // File
      //-----------------------------------------------------------

      private void FileOpenMenu_Click(object sender, EventArgs e)
      {
         DialogResult v_Result = mk_OpenFile.ShowDialog();
         if (v_Result == DialogResult.OK)
         {
            LoadFile(mk_OpenFile.FileName);
         }
      }

      /// <summary>
      /// Loads a table after offering to save the current one. Cancel returns true without loading.
      /// A load error shows a message and returns false. The current table stays because it is
      /// replaced only after LoadStringTable returns.
      /// </summary>
      private bool LoadFile(string as_FileName)
      {
         try
         {
            DialogResult v_Result = DirtyQuestion();
            if (v_Result != DialogResult.Cancel)
            {
               if (v_Result == DialogResult.Yes)
               {
                  SaveFile();
                  // Still dirty when Save As was cancelled: the current table stays.
                  if (mb_Dirty)
                     return true;
               }
               mk_StringTable = k_StringTable.LoadStringTable(as_FileName);
               // Later Saves keep the format the file was read in.
               mk_SaveFile.FilterIndex = (k_StringTable.LastWasSingleFile) ? 1 : 2;
               me_Status = e_StringViewState.Disabled;
               InitStringTableViews();
               StringtableLoadedUIUpdate(true);
               SetTitle(Path.GetFileName(as_FileName));
               mk_SaveFile.FileName = as_FileName;
               mb_Dirty = false;
               UpdateStatus();

            }
            return true;
         }
         catch (Exception e)
         {
            MessageBox.Show(string.Format(Properties.Resources.ErrorOpening, e.Message), Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
         }
      }

      /// <summary>
      /// Index 0 is the "Add new language..." entry, so no locale applies and the missing count
      /// reads n/a. Otherwise group -2 is rebuilt and counted. Example text: "Strings: 120, Groups:
      /// 5, Missing Strings in this language: 7". The group count includes -1 and -2.
      /// </summary>
      private void UpdateStatus()
      {          
         if (mk_LangCombo.SelectedIndex != 0)
         {
            mk_StringTable.UpdateVirtualMissingStringsGroup(((k_Locale)mk_LangCombo.SelectedItem).LocaleId);

            mk_StatusLbl.Text = string.Format("Strings: {0}, Groups: {1}, Missing Strings in this language: {2}",
                                              mk_StringTable.Strings.Count.ToString(mk_FormatProvider), 
                                              mk_StringTable.Groups.Count.ToString(mk_FormatProvider), 
                                              mk_StringTable.Groups[-2].Strings.Count);
         }
         else
         {
            mk_StatusLbl.Text = string.Format("Strings: {0}, Groups: {1}, Missing Strings in this language: n/a",
                                             mk_StringTable.Strings.Count.ToString(mk_FormatProvider),
                                             mk_StringTable.Groups.Count.ToString(mk_FormatProvider));
         }

      }

      /// <summary>
      /// A cancelled prompt or a cancelled Save As keeps the current table.
      /// </summary>
      private void FileNewMenu_Click(object sender, EventArgs e)
      {
         DialogResult v_Result = DirtyQuestion();
         if (v_Result != DialogResult.Cancel)
         {
            if (v_Result == DialogResult.Yes)
            {
               SaveFile();
               // Still dirty when Save As was cancelled: the current table stays.
               if (mb_Dirty)
                  return;
            }
            CreateNewStringTable();
         }
      }

      private void FileExitMenu_Click(object sender, EventArgs e)
      {
         // Application.Exit raises FormClosing, so the unsaved-changes prompt still runs and can
         // stop the exit.
         Application.Exit();
      }

      //-----------------------------------------------------------
      // Edit
      //-----------------------------------------------------------

      private void ToolsOptionsMenu_Click(object sender, EventArgs e)
      {
         // The item count is taken before the dialog. If languages were added, the item at the old
         // count is selected. Example: 3 items before and 4 after selects index 3, the new last
         // entry.
         object[] ols = new object[mk_LangCombo.Items.Count];
         mk_LangCombo.Items.CopyTo(ols, 0);
         Cultures c = new Cultures(mk_StringTable);
         c.ShowDialog(this);
         FillLanguages();
         if (ols.Length < mk_LangCombo.Items.Count)
            mk_LangCombo.SelectedIndex = ols.Length;
      }

      private void InsertGroupMenu_Click(object sender, EventArgs e)
      {
         CreateNewGroup();
      }

      private void InsertStringMenu_Click(object sender, EventArgs e)
      {
         CreateNewString();
      }


      private void EditRenameMenu_Click(object sender, EventArgs e)
      {
         ShowRenameGroupDialog();
      }

      private void NextFreeIdBtn_Click(object sender, EventArgs e)
      {
			try
			{
				mk_StringIdEdt.Text = mk_StringTable.FindNextFreeStringId( int.Parse( mk_StringIdEdt.Text, mk_FormatProvider ) ).ToString( mk_FormatProvider );
				mb_Dirty = true;
			}
			catch ( Exception ex ) when ( ex is FormatException || ex is OverflowException )
			{
            MessageBox.Show(Properties.Resources.PleaseEnterId, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void FileSaveAsMenu_Click( object sender, EventArgs e )
		{
			SaveFileAs();
		}

		private void FileSaveMenu_Click( object sender, EventArgs e )
		{
			SaveFile();
		}

		/// <summary>
		/// Picking index 0 opens the languages dialog. Any other entry refreshes the status line
		/// and relists the strings, so texts and red markers follow the new locale.
		/// </summary>
		private void LangCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			if ( mk_LangCombo.SelectedIndex == 0 )
			{
				object[] ols = new object[mk_LangCombo.Items.Count];
				mk_LangCombo.Items.CopyTo( ols, 0 );
				Cultures c = new Cultures( mk_StringTable );
				c.ShowDialog( this );
				FillLanguages();
				// The ols.Length > 0 check prevents selecting index 0 again, which would reopen
				// the dialog, when the combo was empty before.
				if ( ols.Length > 0 && ols.Length < mk_LangCombo.Items.Count )
					mk_LangCombo.SelectedIndex = ols.Length;
				UpdateStatus();
			}
			else
			{
				UpdateStatus();
				if ( mk_GroupSelected != null )
					FillStringView();
			}
		}


		/// <summary>
		/// In an edit state a deselected group row is selected again. Otherwise exactly one
		/// selected group lists its strings, and any other selection clears both the group and the
		/// string list. The panel always ends in Disabled here.
		/// </summary>
		private void GroupView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
		{
			if ( IsInEditMode(me_Status) )
			{
				if ( mk_GroupViewItem != null )
				{
					mk_GroupViewItem.Selected = true;
				}
			}
			else
			{
				// Ctrl-clicking a second group raises this with IsSelected true but two rows
				// selected, so it falls to the clearing branch.
				if ( e.IsSelected && mk_GroupView.SelectedItems.Count == 1 )
				{
					mk_StringSelected = null;
					mk_GroupSelected = (k_Group)e.Item.Tag;
					mk_GroupViewItem = e.Item;
					FillStringView();
				}
				else
				{
					mk_GroupSelected = null;
					mk_StringSelected = null;
					mk_GroupViewItem = null; mk_StringViewItem = null;
					mk_StringView.Items.Clear();
				}
				StringEditUIUpdate( e_StringViewState.Disabled );
			}
      }

      /// <summary>
      /// Outside edit states, a single selected row becomes the active string. It opens in View
      /// when a translation for the chosen locale exists, and in Translate when it does not. Any
      /// other selection leaves the panel Disabled.
      /// </summary>
      private void StringView_ItemSelectionChanged( object sender, ListViewItemSelectionChangedEventArgs e )
      {
			if ( IsInEditMode(me_Status) )
			{
				if ( mk_StringViewItem != null )
				{
					mk_StringViewItem.Selected = true;
				}
			}
			else
			{
				e_StringViewState e_State = e_StringViewState.Disabled;

				if ( mk_StringView.SelectedItems.Count == 1 )
				{
					mk_StringSelected = (k_String)mk_StringView.SelectedItems[0].Tag;
					mk_StringViewItem = mk_StringView.SelectedItems[0];
					if ( mk_StringSelected.GetTranslation( ( (k_Locale)mk_LangCombo.SelectedItem ).LocaleId ) == null )
					{
						e_State = e_StringViewState.Translate;
					}
					else
					{
						e_State = e_StringViewState.View;
					}
				}
				else
				{
					mk_StringSelected = null;
					mk_StringViewItem = null;
				}
				if ( !e.Item.Selected && IsInEditMode(me_Status) && !mb_DisableStringUpdate )
				{
					FillStringView();
				}
				StringEditUIUpdate( e_State );
			}
		}

      private void EditDeleteMenu_Click(object sender, EventArgs e)
      {
         // Dispatches on focus: Delete deletes groups in the group view, and deletes translations
         // rather than strings in the string view.
         if (mk_GroupView.ContainsFocus)
         {
            if (DeleteSelectedGroups())
            {
               FillGroups();
            }
         }
         else if (mk_StringView.ContainsFocus)
         {
            if (DeleteSelectedTranslation())
               FillStringView();
         }
      }

      private void DeleteTranslationStringContextMenu_Click(object sender, EventArgs e)
      {
         if (DeleteSelectedTranslation())
            FillStringView();
      }
      private void DeleteStringStringContextMenu_Click(object sender, EventArgs e)
      {
         if (DeleteSelectedString())
            FillStringView();
      }
      private void SelectAllStringContextMenu_Click(object sender, EventArgs e)
      {
         // Each row selected raises the string selection handler. The final count above 1 leaves
         // the panel Disabled.
         foreach (ListViewItem item in mk_StringView.Items)
         {
            item.Selected = true;
         }
      }

      private void DeleteGroupsContextMenu_Click(object sender, EventArgs e)
      {
         if (DeleteSelectedGroups())
         {
            FillGroups();
         }
      }

      /// <summary>
      /// Expects a CheckBox as sender. Its checked state unlocks the well-known name box.
      /// </summary>
      private void WKNChk_Click(object sender, EventArgs e)
      {
         CheckBox chk = (CheckBox)sender;
         mk_StringWKNEdt.ReadOnly = !chk.Checked;
      }

		private void mk_SearchEdt_KeyUp( object sender, KeyEventArgs e )
		{
			// Enter applies the filter. With an empty box, FillStringView lists the whole group
			// again.
			if ( e.KeyCode == Keys.Return )
				FillStringView();
			if ( mk_SearchEdt.Text.Length != 0 )
				mk_ResetSearchBtn.Enabled = true;
			else
				mk_ResetSearchBtn.Enabled = false;
		}

		private void ResetSearchBtn_Click( object sender, EventArgs e )
		{
			// Clearing the text before the refill makes FillStringView list the whole group.
			mk_StringSelected = null;
			mk_SearchEdt.Text = string.Empty;
			FillStringView();
		}

		private void StringView_MouseDoubleClick( object sender, MouseEventArgs e )
		{
			StringViewEdit();
		}

		private void GotoId()
		{
			int i = 0;
			try
			{
				// IDs are parsed with the invariant culture, as they are in the edit panel.
				i = int.Parse( mk_GotoIdEdt.Text, mk_FormatProvider );
			}
			catch ( Exception ex ) when ( ex is FormatException || ex is OverflowException )
			{
            MessageBox.Show(Properties.Resources.PleaseEnterId, Properties.Resources.StringTableEditorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			SelectString( i );
		}

		private void GotoIdBtn_Click( object sender, EventArgs e )
		{
			GotoId();
		}

		private void GotoIdEdt_KeyPress( object sender, KeyPressEventArgs e )
		{
			if ( e.KeyChar == '\r' )
			{
				GotoId();
			}
		}

		private void OpenInfoMenu_Click( object sender, EventArgs e )
		{
			About s = new About();
			s.ShowDialog( this );
		}

		private void StringTableEditor_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Yes first stores any string being edited, then saves the file. If Save As is
			// cancelled, the form stays open. No closes without saving, and Cancel keeps the form
			// open.
			DialogResult v_Result = DirtyQuestion();
			if ( v_Result != DialogResult.Cancel )
			{
				if ( v_Result == DialogResult.Yes )
				{
					SaveSelectedString();
					SaveFile();
					// Still dirty when Save As was cancelled: the form stays open.
					e.Cancel = mb_Dirty;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void StringView_KeyPress( object sender, KeyPressEventArgs e )
		{
			// The Enter key arrives here as a carriage return character.
			if ( e.KeyChar == '\r' )
			{
				StringViewEdit();
			}
		}

		private void DeleteStringMenu_Click( object sender, EventArgs e )
		{
			if ( IsInEditMode(me_Status) )
				return;

			if ( DeleteSelectedString() )
			{
				FillStringView();
			}
		}

		private void DeleteGroupBtn_Click( object sender, EventArgs e )
		{
			if ( DeleteSelectedGroups() )
			{
				FillGroups();
			}
		}

		private void DeleteTranslationBtn_Click( object sender, EventArgs e )
		{
			if ( DeleteSelectedTranslation() )
			{
				FillStringView();
			}
		}

		private void DeleteStringBtn_Click( object sender, EventArgs e )
		{
			if ( DeleteSelectedString() )
			{
				FillStringView();
			}
		}

		private void GroupView_KeyDown( object sender, KeyEventArgs e )
		{
			// The Delete key is gated on the menu item so the key follows the same enable rules.
			if(e.KeyCode==Keys.Delete && mk_DeleteGroupMenu.Enabled == true)
			{
				if ( DeleteSelectedGroups() )
				{
					FillGroups();
				}
			}
		}

		private void StringView_KeyDown( object sender, KeyEventArgs e )
		{
			// Delete in the string view removes translations, not strings. It is gated on the
			// delete translation menu item so that it follows the same enable rules.
			if(e.KeyCode==Keys.Delete && mk_DeleteTranslationMenu.Enabled==true)
			{
				if ( DeleteSelectedTranslation() )
				{
					FillStringView();
				}
			}
		}

		private void DeleteTranslationMenu_Click( object sender, EventArgs e )
		{
			if ( IsInEditMode(me_Status) )
				return;

			if ( DeleteSelectedTranslation() )
			{
				FillStringView();
			}
		}

		private void DeleteGroupMenu_Click( object sender, EventArgs e )
		{
			if ( IsInEditMode(me_Status) )
				return;

			if ( DeleteSelectedGroups() )
			{
				FillGroups();
			}
		}

		private void TranslateStringContextMenu_Click( object sender, EventArgs e )
		{
			TranslateSelected();
		}

		private void InsertTranslationMenu_Click( object sender, EventArgs e )
		{
			TranslateSelected();
		}

		private void RenameGroupBtn_Click( object sender, EventArgs e )
		{
			ShowRenameGroupDialog();
		}

		private void TranslateStringBtn_Click( object sender, EventArgs e )
		{
			TranslateSelected();
		}

		private void CancelBtn_Click( object sender, EventArgs e )
      {
			// A new string exists only as a list row, so dropping it here lets the rebuilt list
			// omit it.
			if ( me_Status == e_StringViewState.New )
				mk_StringSelected = null;

			StringEditUIUpdate( e_StringViewState.View );
			FillStringView();


			if ( mk_StringViewItem != null )
			{
				mk_StringView.Focus();
				mk_StringViewItem.Focused = true;
			}
      }

      private void OkBtn_Click(object sender, EventArgs e)
      {
         // Follows the caption set by OkBtnText. Translate starts entering a translation, the edit
         // states save, and View or Disabled switch to Edit.
         switch (me_Status)
         {
            case e_StringViewState.Translate:
               TranslateSelected();
               SelectStringText();
               break;
            case e_StringViewState.Edit:
            case e_StringViewState.New:
            case e_StringViewState.TranslateEdit:
               SaveSelectedString();
               break;

            default:
               StringEditUIUpdate(e_StringViewState.Edit);
               SelectStringText();
               break;
         }
      }

      private void StringView_ItemSelectionChanging(object sender, ListViewItemChangingArgs e)
      {
         // Any row other than the remembered one is refused while editing, so the selection cannot
         // move away from unsaved input.
         if (IsInEditMode(me_Status) && e.Item != mk_StringViewItem)
            e.Cancel = true;
      }

		private void GroupView_ItemSelectionChanging( object sender, ListViewItemChangingArgs e )
		{
			if ( IsInEditMode(me_Status) && e.Item != mk_GroupViewItem )
				e.Cancel = true;
		}

		private void FilterGroupBtn_Click( object sender, EventArgs e )
		{
			// Applies the current filter text to the selected group again.
			FillStringView();
		}

		private void EditEditStringMenu_Click( object sender, EventArgs e )
		{
			// Enters Edit without checking for a translation. UpdateMenus keeps this item off when
			// the selected string has none.
			if ( !IsInEditMode(me_Status) )
			{
				StringEditUIUpdate( e_StringViewState.Edit );
				SelectStringText();
			}
		}

		private void EditStringMenu_Click( object sender, EventArgs e )
		{
			if ( !IsInEditMode(me_Status) )
			{
				StringEditUIUpdate( e_StringViewState.Edit );
				SelectStringText();
			}
		}

		private void EditStringBtn_Click( object sender, EventArgs e )
		{
			if ( !IsInEditMode(me_Status) )
			{
				StringEditUIUpdate( e_StringViewState.Edit );
				SelectStringText();
			}
		}

		private void StringView_Enter( object sender, EventArgs e )
		{
			// Focus that enters a list while in an edit state is sent back to the text box.
			if ( IsInEditMode(me_Status) )
				SelectStringText();
		}

		private void GroupView_Enter( object sender, EventArgs e )
		{
			if ( IsInEditMode(me_Status) )
				SelectStringText();
		}

		private void enableWordWrapToolStripMenuItem_Click( object sender, EventArgs e )
		{
			enableWordWrapToolStripMenuItem.Checked = !enableWordWrapToolStripMenuItem.Checked;
			mk_StringText.WordWrap = enableWordWrapToolStripMenuItem.Checked;
			// The horizontal scroll bar is needed only when long lines are not wrapped.
			mk_StringText.ScrollBars = ( mk_StringText.WordWrap ? ScrollBars.Vertical : ScrollBars.Both );
		}

		private void mk_StringView_SelectedIndexChanged( object sender, EventArgs e )
		{

		}
		#endregion


	}
}
