using System.Globalization;

namespace StringTableEditor
{
  /// <summary>
  /// A language of the string table, identified by its Windows locale id (LCID).
  /// </summary>
  internal class k_Locale
  {
    public k_Locale(int ai_Lcid) : this(ai_Lcid, e_StringType.TextPlain)
    {
    }

    public k_Locale(int ai_Lcid, e_StringType ae_DefaultType)
    {
      mi_LocaleId = ai_Lcid;
      me_DefaultType = ae_DefaultType;
    }

    private int mi_LocaleId;
    /// <summary>
    /// The DefaultType attribute of the Locale element.
    /// </summary>
    private e_StringType me_DefaultType;

    public int LocaleId
    {
      get
      {
        return mi_LocaleId;
      }
    }

    /// <summary>
    /// The language tag of the locale, such as "de-DE". It names the .locale files.
    /// </summary>
    public string ShortName
    {
      get
      {
        return CultureInfo.GetCultureInfo(mi_LocaleId).Name;
      }
    }

    /// <summary>
    /// The language's name, as shown in the "Translate to:" combo.
    /// </summary>
    public override string ToString()
    {
      return CultureInfo.GetCultureInfo(mi_LocaleId).DisplayName;
    }
  }
}
