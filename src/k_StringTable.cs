using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace StringTableEditor
{
  /// <summary>
  /// This is our main data structure. it represents what strings exist and
  /// which translations we have loaded.
  /// </summary>
	internal class k_StringTable
	{
    #region [Lifetime Management]

    /// <summary>
    /// Set by each LoadStringTable call, and shared by all tables.
    /// </summary>
    public static bool LastWasSingleFile = false;

    /// <summary>
    /// Create the string table and initialize the data structures
    /// </summary>
    public k_StringTable(int ai_DefaultLocale) : this() 
    {
      mi_DefaultLocaleId = ai_DefaultLocale;
      // The default locale is registered at once, so DefaultLocale is never null for a table built
      // this way.
      mk_Locales.Add(ai_DefaultLocale, new k_Locale(ai_DefaultLocale));
      // The virtual groups exist from the start, as in a loaded table.
      mk_Groups.Add(-2, new k_Group(-2, "Missing Strings"));
      mk_Groups.Add(-1, new k_Group(-1, "All Strings"));
    }

    public k_StringTable()
    {
      mk_Groups = new SortedDictionary<int,k_Group>();
      mk_Locales = new SortedDictionary<int,k_Locale>();
      mk_Strings = new SortedDictionary<int,k_String>();
      ms_Version = "1.0";
    }

    #endregion

    #region [Core Properties]

    /// <summary>
    /// This is the default locale. If we can't find a matching 
    /// translation for a string then we use the one that matches 
    /// this default.
    /// </summary>
    public int mi_DefaultLocaleId;
    /// <summary>
    /// This is the versioning of our string list. At some point
    /// in the future we may change the way the package is saved
    /// and we need to maintain backwards compatability. At this point
    /// however, it does not matter.
    /// </summary>
    public string ms_Version;

    #region [Autoprobing]

    /// <summary>
    /// This indicates that the string table should automatically
    /// find and load files that match naming conventions.
    /// </summary>
    public bool mb_Autoprobing;
    public string ms_Basename;

    #endregion

    #region [Dynamic Properties]

    /// <summary>
    /// This is the string group that is used when we load
    /// from the file.
    /// </summary>
    private k_Group mk_Group;
    /// <summary>
    /// This is the locale that is used when we load
    /// from the file.
    /// </summary>
    private k_Locale mk_Locale;
    #endregion

    #endregion

    #region [Accessors]

    /// <summary>
    /// Null when the default id has no registered locale, e.g. after the parameterless constructor
    /// before any file sets one.
    /// </summary>
    public k_Locale DefaultLocale
    {
      get
      {
        if (mk_Locales.ContainsKey(mi_DefaultLocaleId))
        {
          return mk_Locales[mi_DefaultLocaleId];
        }
        return null;
      }
    }

    public SortedDictionary<int, k_String> Strings
    {
      get
      {
        return mk_Strings;
      }
    }

    public SortedDictionary<int, k_Group> Groups
    {
      get
      {
        return mk_Groups;
      }
    }

    public SortedDictionary<int, k_Locale> Locales
    {
      get
      {
        return mk_Locales;
      }
    }

    #endregion

    #region [Data Structures]

    #region [From File]

    /// <summary>
    /// This stores all the metagroups we have encountered so far.
    /// It's an associative array from metagroup id based on the file
    /// we are loading.
    /// </summary>
    private SortedDictionary<int, k_Group> mk_Groups;
    /// <summary>
    /// This is the list of all strings that we know about.
    /// This is the complete list, we use metagroups to sort
    /// them out for use in certain places.
    /// </summary>
    private SortedDictionary<int, k_String> mk_Strings;
    /// <summary>
    /// This is the list of locales that we know about.
    /// This is the complete list, and it allows us to decorated 
    /// a particular string/locale combo with information.
    /// </summary>
    private SortedDictionary<int, k_Locale> mk_Locales;

    #endregion

    #endregion

    #region [Read Section]

    /// <summary>
    /// Reads the attributes of the root Strings element. Unknown attributes are ignored, and absent
    /// ones keep their current values.
    /// </summary>
    private void ReadStringTable(XmlTextReader ak_Reader)
    {
      while (ak_Reader.MoveToNextAttribute())
      {
        switch (ak_Reader.Name)
        {
          case "DefaultLcid":
            mi_DefaultLocaleId = XmlConvert.ToInt32(ak_Reader.Value);
            break;

          case "AutoProbing":
            mb_Autoprobing = XmlConvert.ToBoolean(ak_Reader.Value);
            break;

          case "BaseName":
            ms_Basename = ak_Reader.Value;
            break;

          case "Version":
            ms_Version = ak_Reader.Value;
            break;
        }
      }
    }

    /// <summary>
    /// Registers the locale and makes it current for the following String elements. Returns its
    /// Src, or an empty string when the locale is stored inline. Unknown DefaultType values stay
    /// plain text.
    /// </summary>
    private string ReadLocales(XmlTextReader ak_Reader)
    {
      string ls_Src = string.Empty;
      int  li_Lcid = 0;
      e_StringType le_Type = e_StringType.TextPlain;

      while (ak_Reader.MoveToNextAttribute())
      {
        switch (ak_Reader.Name)
        {
          case "Lcid":
            li_Lcid = XmlConvert.ToInt32(ak_Reader.Value);
            break;

          case "DefaultType":
            switch (ak_Reader.Value)
            {
              case "text/html":
                le_Type = e_StringType.TextHtml;
                break;
              case "text/xml":
                le_Type = e_StringType.TextXml;
                break;
              case "application/xhtml+xml":
                le_Type = e_StringType.ApplicationXHtmlXml;
                break;
            }
            break;

          case "Src":
            ls_Src = ak_Reader.Value;
            break;
        }
      }

      // With a duplicate Lcid, the first registered k_Locale stays in the table. Strings still
      // refer to the locale only by its numeric id.
      this.mk_Locale = new k_Locale(li_Lcid, le_Type);
      if (!mk_Locales.ContainsKey(li_Lcid)) mk_Locales.Add(li_Lcid, this.mk_Locale);

      return ls_Src;
    }

    /// <summary>
    /// Unknown Type values stay plain text. The element text becomes the translation.
    /// </summary>
    private void ReadString(XmlTextReader ak_Reader)
    {
      int li_Id = 0;
      e_StringType le_Type = e_StringType.TextPlain;

      while (ak_Reader.MoveToNextAttribute())
      {
        switch (ak_Reader.Name)
        {
          case "Id":
            li_Id = XmlConvert.ToInt32(ak_Reader.Value);
            break;

          case "Type":
            switch (ak_Reader.Value)
            {
              case "text/html":
                le_Type = e_StringType.TextHtml;
                break;
              case "text/xml":
                le_Type = e_StringType.TextXml;
                break;
              case "application/xhtml+xml":
                le_Type = e_StringType.ApplicationXHtmlXml;
                break;
            }
            break;
        }
      }

      ak_Reader.MoveToContent();
      string ls_Translation = ak_Reader.ReadString();

      // The translation is stored under the locale of the last Locale element read, so String
      // elements must come after a Locale.
      AddString(li_Id, mk_Locale.LocaleId, ls_Translation, le_Type);
    }

    private void ReadGroup(XmlTextReader ak_Reader)
    {
      int li_Id = 0;
      string ls_Name = string.Empty;

      while (ak_Reader.MoveToNextAttribute())
      {
        switch (ak_Reader.Name)
        {
          case "Id":
            li_Id = XmlConvert.ToInt32(ak_Reader.Value);
            break;

          case "Name":
            ls_Name = ak_Reader.Value;
            break;
        }
      }

      // A new id creates the group. For a repeated id, e.g. a meta file read twice, the name is
      // updated. Either way the group becomes current for the MetaInfo elements that follow.
      if (!mk_Groups.ContainsKey(li_Id))
      {
        this.mk_Group = new k_Group(li_Id, ls_Name);
        mk_Groups.Add(li_Id, this.mk_Group);
      }
      else
      {
        this.mk_Group = mk_Groups[li_Id];
        mk_Groups[li_Id].Name = ls_Name;
      }
    }

    /// <summary>
    /// Returns the Src of a Meta element, or an empty string when the groups are inline.
    /// </summary>
    private string ReadMeta(XmlTextReader ak_Reader)
    {
      string ls_Src = string.Empty;
      while (ak_Reader.MoveToNextAttribute())
      {
        if (ak_Reader.Name == "Src")
        {
          ls_Src = ak_Reader.Value;
        }
      }
      return ls_Src;
    }

    private void ReadMetaInfo(XmlTextReader ak_Reader)
    {
      int li_Id = 0;

      while (ak_Reader.MoveToNextAttribute())
      {
        switch (ak_Reader.Name)
        {
          case "StringId":
            li_Id = XmlConvert.ToInt32(ak_Reader.Value);
            break;
        }
      }

      // The attribute loop leaves the reader on the last attribute. It must return to the element
      // before ReadSubtree can cover the MetaInfo contents.
      ak_Reader.MoveToElement();
      XmlReader lk_MI = ak_Reader.ReadSubtree();
        
      // An id of 0 means StringId was absent. The subtree is then not read, and no string is
      // created.
      if (li_Id != 0)
      {
        k_String lk_String = this.GetString(li_Id);
        k_String.r_MetaInformation lr_MetaInfo = new k_String.r_MetaInformation();

        while (lk_MI.Read())
        {
          if (lk_MI.NodeType == XmlNodeType.Element)
          {
            switch (lk_MI.Name)
            {
              case "Name":
                lr_MetaInfo.ms_Name = lk_MI.ReadString();
                break;
 
              case "Description":
                lr_MetaInfo.ms_Description = lk_MI.ReadString();
                break;

              case "Width":
                string ls_Width = lk_MI.ReadString();
                if (ls_Width.Length > 0)
                {
                  lr_MetaInfo.mi_Width = XmlConvert.ToInt32(ls_Width);
                }
                break;

              default:
                break;
            }
          }
        }

        lk_String.MetaInfo = lr_MetaInfo;

        // The string is attached to mk_Group, the group last read. A MetaInfo must therefore
        // follow its Group element, which WriteGroups ensures by nesting them.
        this.mk_Group.AddString(li_Id, lk_String);
      }
    }

    /// <summary>
    /// Returns the Src paths found in this file, in document order. An empty array means nothing
    /// else is referenced.
    /// </summary>
    private string[] LoadStringFile(string as_File)
    {
      ArrayList lk_Results = new ArrayList();

      using (XmlTextReader lk_Reader = new XmlTextReader(as_File))
      {
        // DTDs are ignored and no external resources are resolved while reading.
        lk_Reader.DtdProcessing = DtdProcessing.Ignore;
        lk_Reader.XmlResolver = null;

        string ls_Src = string.Empty;
        while (lk_Reader.Read())
        {
          switch (lk_Reader.NodeType)
          {
            case XmlNodeType.Element:
              switch (lk_Reader.Name)
              {
                case "Strings":
                  this.ReadStringTable(lk_Reader);
                  break;

                case "Locale":
                  ls_Src = ReadLocales(lk_Reader);
                  // Src paths are collected here and loaded later, relative to the main file's
                  // folder.
                  if (ls_Src.Length > 0) lk_Results.Add(ls_Src);
                  break;

                case "String":
                  ReadString(lk_Reader);
                  break;

                case "Group":
                  ReadGroup(lk_Reader);
                  break;

                case "Meta":
                  ls_Src = this.ReadMeta(lk_Reader);
                  if (ls_Src.Length > 0) lk_Results.Add(ls_Src);
                  break;

                case "MetaInfo":
                  ReadMetaInfo(lk_Reader);
                  break;
              }
              break;
          }
        }
      }
      
      return (string[])lk_Results.ToArray(typeof(string));
    }

    public static k_StringTable LoadStringTable(string as_File)
    {
      k_StringTable lk_StringTable = new k_StringTable();

      // The virtual groups -2 and -1 must exist before any file is read, because AddString puts
      // every string into Groups[-1].
      k_Group lk_GroupM = new k_Group(-2, "Missing Strings");
      lk_StringTable.Groups.Add(-2, lk_GroupM);

      k_Group lk_Group = new k_Group(-1, "All Strings");
      lk_StringTable.Groups.Add(-1, lk_Group);

      string[] las_SubFiles = lk_StringTable.LoadStringFile(as_File);

      string ls_MainPath = Path.GetDirectoryName(as_File);

      // Without any Src entry in the main file, everything was read from one file. The flag
      // records that for later saving.
      LastWasSingleFile = las_SubFiles.Length == 0;

      foreach (string ls_SubFile in las_SubFiles)
      {
        // Referenced files are read into the same table, so their locales, groups and strings
        // merge with those already loaded.
        lk_StringTable.LoadStringFile(Path.Combine(ls_MainPath, ls_SubFile));
      }

      if (lk_StringTable.mb_Autoprobing)
      {
        // A missing or unreadable meta file is ignored, so autoprobing still continues with the
        // locale files.
        try
        {
          string ls_Meta = String.Format("{0}.meta", lk_StringTable.ms_Basename);
          lk_StringTable.LoadStringFile(Path.Combine(ls_MainPath, ls_Meta));
        }
        catch {}

        DirectoryInfo lk_Info = new DirectoryInfo(ls_MainPath);
        // The pattern matches the names SaveFiles writes: base name, locale short name, ".locale".
        FileInfo[] lak_Files = lk_Info.GetFiles(string.Format("{0}.*.locale", lk_StringTable.ms_Basename));

        foreach (FileInfo lk_File in lak_Files)
        {
          string ls_LocaleString = lk_File.Name.Replace(lk_StringTable.ms_Basename, "");
          // After the base name is removed, a file such as "app.de-DE.locale" leaves
          // ".de-DE.locale" (13 characters). Skipping the leading dot and the 7 characters of
          // ".locale" gives Substring(1, 5) = "de-DE". Replace removes every occurrence of the
          // base name, not only the prefix.
          ls_LocaleString = ls_LocaleString.Substring(1, ls_LocaleString.Length - 8);

          try
          {
            // Used only as a check: a name that is not a known language tag throws
            // ArgumentException and that file is skipped.
            System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag(ls_LocaleString);
            lk_StringTable.LoadStringFile(lk_File.FullName);
          }
          catch (System.ArgumentException)
          {
            // Not fatal
          }
        }
      }

      return lk_StringTable;
    }
   
    #endregion

    #region [Export Section]

    #region [Export Helpers]

    private void WriteGroups(XmlTextWriter ak_Writer)
    {
      ak_Writer.WriteStartElement("Meta");
 
      foreach (k_Group lk_Group in this.mk_Groups.Values)
      {
        // Negative ids are the virtual groups built at load time, so they are not written.
        if (lk_Group.Id >= 0)
        {
          ak_Writer.WriteStartElement("Group");
          ak_Writer.WriteAttributeString("Id", XmlConvert.ToString(lk_Group.Id));
          ak_Writer.WriteAttributeString("Name", lk_Group.Name);

          foreach (k_String lk_String in lk_Group.Strings.Values)
          {
            ak_Writer.WriteStartElement("MetaInfo");

            ak_Writer.WriteAttributeString("StringId", XmlConvert.ToString(lk_String.Id));
            // Name is optional, while Description is always written, even when it is empty.
            if (lk_String.MetaInfo.ms_Name != null)
            {
              ak_Writer.WriteStartElement("Name");
              ak_Writer.WriteString(lk_String.MetaInfo.ms_Name);
              ak_Writer.WriteEndElement();
            }
            ak_Writer.WriteStartElement("Description");
            ak_Writer.WriteString(lk_String.MetaInfo.ms_Description);
            ak_Writer.WriteEndElement();

            ak_Writer.WriteEndElement();
          }

          ak_Writer.WriteEndElement();
        }
      }

      ak_Writer.WriteEndElement();
    }

    private void WriteLocale(XmlTextWriter ak_Writer, k_Locale ak_Locale)
    {
      ak_Writer.WriteStartElement("Locale");

      ak_Writer.WriteAttributeString("Lcid", XmlConvert.ToString(ak_Locale.LocaleId));

      // Strings without a translation for this locale are left out of its file.
      foreach (k_String lk_String in mk_Strings.Values)
      {
        k_Translation lk_Trans = lk_String.GetTranslation(ak_Locale.LocaleId);
        if (lk_Trans != null)
        {
          ak_Writer.WriteStartElement("String");

          ak_Writer.WriteAttributeString("Id", XmlConvert.ToString(lk_String.Id));

          string ls_Type = string.Empty;
          switch (lk_String.Type)
          {
            case e_StringType.TextPlain:
              ls_Type = "text/plain";
              break;
            case e_StringType.TextHtml:
              ls_Type = "text/html";
              break;
            case e_StringType.TextXml:
              ls_Type = "text/xml";
              break;
            case e_StringType.ApplicationXHtmlXml:
              ls_Type = "application/xhtml+xml";
              break;
          }
          ak_Writer.WriteAttributeString("Type", ls_Type);

          ak_Writer.WriteString(lk_Trans.ms_Translation);

          ak_Writer.WriteEndElement();
        }
      }

      ak_Writer.WriteEndElement();
    }
    #endregion

    public void SaveAsOneFile(string as_File)
    {
      using (XmlTextWriter lk_Writer = new XmlTextWriter(as_File, System.Text.Encoding.UTF8))
      {
        lk_Writer.Formatting = Formatting.Indented;

        lk_Writer.WriteStartDocument();

        lk_Writer.WriteStartElement("Strings");

        lk_Writer.WriteAttributeString("DefaultLcid", XmlConvert.ToString(mi_DefaultLocaleId));
        lk_Writer.WriteAttributeString("AutoProbing", XmlConvert.ToString(mb_Autoprobing));
        lk_Writer.WriteAttributeString("BaseName", ms_Basename);
        lk_Writer.WriteAttributeString("Version", ms_Version);

        this.WriteGroups(lk_Writer);

        foreach (k_Locale lk_Locale in mk_Locales.Values)
        {
          this.WriteLocale(lk_Writer, lk_Locale);
        }

        lk_Writer.WriteEndElement();
        lk_Writer.WriteEndDocument();
      }
    }

    public void SaveFiles(string as_MainFile)
    {
      string ls_CurrentPath = Path.GetDirectoryName(as_MainFile);

      using (XmlTextWriter lk_Writer = new XmlTextWriter(as_MainFile, System.Text.Encoding.UTF8))
      {
        lk_Writer.Formatting = Formatting.Indented;

        lk_Writer.WriteStartDocument();

        lk_Writer.WriteStartElement("Strings");

        lk_Writer.WriteAttributeString("DefaultLcid", XmlConvert.ToString(mi_DefaultLocaleId));
        lk_Writer.WriteAttributeString("AutoProbing", XmlConvert.ToString(mb_Autoprobing));
        lk_Writer.WriteAttributeString("BaseName", ms_Basename);
        lk_Writer.WriteAttributeString("Version", ms_Version);

        foreach (k_Locale lk_Locale in mk_Locales.Values)
        {
          lk_Writer.WriteStartElement("Locale");
          lk_Writer.WriteAttributeString("Lcid", XmlConvert.ToString(lk_Locale.LocaleId));

          // The locale file name uses ShortName, and autoprobing later parses this part back as a
          // language tag.
          string ls_SubFile = string.Format("{0}.{1}.locale", ms_Basename, lk_Locale.ShortName);
          lk_Writer.WriteAttributeString("Src", ls_SubFile);

          lk_Writer.WriteEndElement();
        }

        lk_Writer.WriteStartElement("Meta");
        {
          string ls_SubFile = string.Format("{0}.meta", ms_Basename);
          lk_Writer.WriteAttributeString("Src", ls_SubFile);

          // The first end closes Meta, the second closes Strings.
          lk_Writer.WriteEndElement();

          lk_Writer.WriteEndElement();
          lk_Writer.WriteEndDocument();
          lk_Writer.Close();
        }
      }

      // The metadata and locale files are written only after the main file is closed. Each one
      // overwrites any existing file of the same name.
      this.SaveGroupsFile(ls_CurrentPath);
      this.SaveLocalesFile(ls_CurrentPath);
    }

    private void SaveGroupsFile(string as_Path)
    {
      string ls_Path = Path.Combine(as_Path, string.Format("{0}.meta", ms_Basename));
      using (XmlTextWriter lk_Writer = new XmlTextWriter(ls_Path, System.Text.Encoding.UTF8))
      {
        lk_Writer.Formatting = Formatting.Indented;

        lk_Writer.WriteStartDocument();

        WriteGroups(lk_Writer);

        lk_Writer.WriteEndDocument();
      }
    }

    private void SaveLocalesFile(string as_Path)
    {
      foreach (k_Locale lk_Locale in mk_Locales.Values)
      {
        string ls_Path = Path.Combine(as_Path, string.Format("{0}.{1}.locale", ms_Basename, lk_Locale.ShortName));

        using (XmlTextWriter lk_Writer = new XmlTextWriter(ls_Path, System.Text.Encoding.UTF8))
        {
          lk_Writer.Formatting = Formatting.Indented;

          lk_Writer.WriteStartDocument();

          WriteLocale(lk_Writer, lk_Locale);

          lk_Writer.WriteEndDocument();
        }
      }
    }
    #endregion

    #region [Accessor Management]

    /// <summary>
    /// This routine will return the translation for a particular
    /// string and locale. If the locale and translation doesn't
    /// exist it will return null.
    /// </summary>
    /// <param name="ai_StringId">This is the string we are looking
    /// up.</param>
    /// <param name="ai_Lcid">This is the locale we wish to return.</param>
    /// <returns>The translated string. If the string translation
    /// can't be found then it returns null.</returns>
    public k_Translation GetTranslation(int ai_StringId, int ai_Lcid)
    {
      // GetString creates an empty entry for an unknown id, so this lookup can add a string to the
      // table.
      k_String lk_String = this.GetString(ai_StringId);
      return lk_String.GetTranslation(ai_Lcid);
    }

    /// <summary>
    /// This will get the translation of a string/locale pair. If it
    /// can't find that exact locale it will trim the sublocale and use 
    /// the main locale. If that fails it will see if there is a translation
    /// for the default locale. If that fails it will return whatever
    /// translation it can find. If all of that fails it will return 
    /// null.
    /// </summary>
    /// <param name="ai_StringId">The id of the string.</param>
    /// <param name="ai_Lcid">The locale we are interested in. If we
    /// can't find this we will use the subset of it, then the default,
    /// then any.</param>
    /// <returns>A k_Translation instance.</returns>
    public k_Translation GetNearestTranslation(int ai_StringId, int ai_Lcid)
    {
      // For an unknown id, the string is created first and the result is then null.
      k_String lk_String = this.GetString(ai_StringId);
      k_Translation lk_Translation = lk_String.GetTranslation(ai_Lcid);

      if (lk_Translation == null)
      {
        // Keeps only the low 10 bits of the locale id as the main locale, e.g. 0x0C0A & 0x3FF =
        // 0x00A. Without an exact match, the lookup tries that main id next.
        int li_Main = ai_Lcid & 0x0003ff;
        lk_Translation = lk_String.GetTranslation(li_Main);
      }
      if (lk_Translation == null)
      {
        lk_Translation = lk_String.GetTranslation(mi_DefaultLocaleId);
      }
      if (lk_Translation == null)
      {
        lk_Translation = lk_String.GetTranslation();
      }
      return lk_Translation;
    }

    /// <summary>
    /// This routine returns the k_String instance that corresponds to
    /// a particular string id. If it doesn't exist it will create it.
    /// </summary>
    /// <param name="ai_StringId">The id of the string we wish to manage.</param>
    /// <returns>A k_String instance.</returns>
    public k_String GetString(int ai_StringId)
    {
      k_String lk_String;
      if (mk_Strings.ContainsKey(ai_StringId))
      {
        lk_String = mk_Strings[ai_StringId];
      }
      else
      {
        lk_String = new k_String(ai_StringId);
        mk_Strings.Add(ai_StringId, lk_String);
      }
      return lk_String;
    }

    /// <summary>
    /// This will add a locale translation to the string table.
    /// If the string doesn't already exist it will be created.
    /// </summary>
    /// <param name="ai_StringId">The id of the string.</param>
    /// <param name="ai_Lcid">The locale to add.</param>
    /// <param name="as_String">The translation.</param>
    /// <param name="ae_Type">The type of the translation string.</param>
    /// <returns>The k_String instance.</returns>
    public k_String AddString(int ai_StringId, int ai_Lcid, string as_String, e_StringType ae_Type)
    {
      k_String lk_String = this.GetString(ai_StringId);
      lk_String.AddTranslation(new k_Translation(ai_Lcid, as_String));
      // A string holds only one type. The type of the last translation read for it wins.
      lk_String.Type = ae_Type;

      // Every added string also joins the "All Strings" group.
      Groups[-1].AddString(ai_StringId, lk_String);

      return lk_String;
    }

    #endregion

    public void UpdateVirtualMissingStringsGroup(int ai_Lcid)
    {
      // The missing group is rebuilt from scratch on each call, so strings translated since the
      // last call drop out of it.
      Groups[-2] = new k_Group(-2, "Missing Strings");
      
      if (!Groups.ContainsKey(-1))
        return;

      foreach(k_String lk_String in Groups[-1].Strings.Values)
      {
        // A string is listed as missing when it has no exact translation for this locale. The
        // nearest-translation fallback is not used here.
        if (GetTranslation(lk_String.Id, ai_Lcid) == null)
          Groups[-2].AddString(lk_String.Id, lk_String);
      }
    }

    #region [Manipulation]

    /// <summary>
    /// This will call remove on the string from every place it exists. If we were
    /// able to remove it from somewhere we return true, even if we can't
    /// remove it from all metagroups.
    /// </summary>
    /// <param name="ak_String">This is the string we will attempt to
    /// remove.</param>
    /// <returns>True if we removed it from anywhere.</returns>
    public bool RemoveString(k_String ak_String)
    {
      bool lb_Result = false;

      // This also clears the string from the virtual groups -1 and -2.
      foreach (k_Group lk_Group in mk_Groups.Values)
      {
        if (lk_Group.Strings.ContainsKey(ak_String.Id))
        {
          lk_Group.Strings.Remove(ak_String.Id);
          lb_Result = true;
        }
      }
      if (mk_Strings.ContainsKey(ak_String.Id))
      {
        mk_Strings.Remove(ak_String.Id);
        lb_Result = true;
      }

      return lb_Result;
    }

    /// <summary>
    /// Remove the entire group from the database.
    /// </summary>
    /// <param name="ak_Group">The metagroup to remove</param>
    /// <returns>True if we removed it, false if otherwise.</returns>
    public bool RemoveGroup(k_Group ak_Group)
    {
      bool lb_Result = false;

      if (mk_Groups.ContainsKey(ak_Group.Id))
      {
        // Each string of the group is removed from the whole table and from every other group, not
        // only unlinked from this one.
        foreach (k_String lk_String in ak_Group.Strings.Values)
        {
          mk_Strings.Remove(lk_String.Id);
          foreach (k_Group lk_Group in mk_Groups.Values)
          {
            if ((lk_Group.Id != ak_Group.Id) && (lk_Group.Strings.ContainsKey(lk_String.Id)))
            {
              lk_Group.Strings.Remove(lk_String.Id);
            }
          }
        }
        mk_Groups.Remove(ak_Group.Id);
        lb_Result = true;
      }

      return lb_Result;
    }

    /// <summary>
    /// This is a simple utility function designed to map
    /// a kind of sparsely allocated key of group ids to
    /// an optimal id space for new group allocation.
    /// </summary>
    /// <param name="ai_StartFromId">The id to start at. Normally
    /// this should be 0 to begin with.</param>
    /// <returns>An id that is currently free.</returns>
    public int FindNextFreeGroupId(int ai_StartFromId)
    {
      // Example: keys {0,2}, start 0. Key 1 is unused, so 1 is returned.
      int li_Id = ai_StartFromId;

      // When the next id is free, start+1 is returned directly. Otherwise the first key above the
      // start whose successor is unused is found. Example: keys {0,1,2,5} and start 0 give key 2,
      // so 3 is returned. The virtual ids -1 and -2 are never above a start of 0.
      if (mk_Groups.ContainsKey(li_Id + 1))
      {
        foreach (int li_Key in mk_Groups.Keys)
        {
          if (li_Key > ai_StartFromId && !mk_Groups.ContainsKey(li_Key + 1))
          {
            li_Id = li_Key;
            break;
          }
        }
      }

      return li_Id + 1;
    }

    /// <summary>
    /// This is a simple utility function designed to map
    /// a kind of sparsely allocated key of string ids to
    /// an optimal id space for new group allocation.
    /// </summary>
    /// <param name="ai_StartFromId">The id to start at. Normally
    /// this should be 0 to begin with.</param>
    /// <returns>An id that is currently free.</returns>
    public int FindNextFreeStringId(int ai_StartFromId)
    {
      int li_Id = ai_StartFromId;
      // Same search as for groups. With keys {1,2,3,7} and start 0, 3 is found and 4 is returned.
      if (mk_Strings.ContainsKey(li_Id + 1))
      {
        foreach (int li_Key in mk_Strings.Keys)
        {
          if (li_Key > ai_StartFromId && !mk_Strings.ContainsKey(li_Key + 1))
          {
            li_Id = li_Key;
            break;
          }
        }
      }
      return li_Id + 1;
    }
    
    #endregion
  }
}
