using System.Collections.Generic;

namespace StringTableEditor
{
  /// <summary>
  /// A string of the table: its id, type and meta information, and one translation per locale.
  /// </summary>
  internal class k_String
  {
    /// <summary>
    /// The MetaInfo element of a string.
    /// </summary>
    public struct r_MetaInformation
    {
      /// <summary>
      /// The well-known name; null when the string has none.
      /// </summary>
      public string ms_Name;
      public string ms_Description;
      public int mi_Width;
    }

    public k_String(int ai_Id)
    {
      mi_Id = ai_Id;
      me_Type = e_StringType.TextPlain;
      mk_Translations = new SortedDictionary<int, k_Translation>();
    }

    private int mi_Id;
    private e_StringType me_Type;
    private r_MetaInformation mr_MetaInfo;
    /// <summary>
    /// The translations keyed by their locale id.
    /// </summary>
    private SortedDictionary<int, k_Translation> mk_Translations;

    public int Id
    {
      get
      {
        return mi_Id;
      }
      set
      {
        mi_Id = value;
      }
    }

    public e_StringType Type
    {
      get
      {
        return me_Type;
      }
      set
      {
        me_Type = value;
      }
    }

    public r_MetaInformation MetaInfo
    {
      get
      {
        return mr_MetaInfo;
      }
      set
      {
        mr_MetaInfo = value;
      }
    }

    public SortedDictionary<int, k_Translation> Translations
    {
      get
      {
        return mk_Translations;
      }
    }

    /// <summary>
    /// Returns the translation for exactly this locale, or null.
    /// </summary>
    public k_Translation GetTranslation(int ai_Lcid)
    {
      k_Translation lk_Translation;
      mk_Translations.TryGetValue(ai_Lcid, out lk_Translation);
      return lk_Translation;
    }

    /// <summary>
    /// Returns any translation, or null when the string has none.
    /// </summary>
    public k_Translation GetTranslation()
    {
      foreach (k_Translation lk_Translation in mk_Translations.Values)
      {
        return lk_Translation;
      }
      return null;
    }

    /// <summary>
    /// Adds a translation read from a file. When the same locale is read again, the first
    /// translation stays.
    /// </summary>
    public void AddTranslation(k_Translation ak_Translation)
    {
      if (!mk_Translations.ContainsKey(ak_Translation.LocaleId))
      {
        mk_Translations.Add(ak_Translation.LocaleId, ak_Translation);
      }
    }

    /// <summary>
    /// Replaces the translation of the locale, or adds it.
    /// </summary>
    public void SetTranslation(k_Translation ak_Translation)
    {
      mk_Translations[ak_Translation.LocaleId] = ak_Translation;
    }
  }
}
