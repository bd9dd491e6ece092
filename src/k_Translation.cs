namespace StringTableEditor
{
  /// <summary>
  /// The text of one string in one locale.
  /// </summary>
  internal class k_Translation
  {
    public k_Translation(int ai_Lcid, string as_Translation)
    {
      mi_LocaleId = ai_Lcid;
      ms_Translation = as_Translation;
    }

    /// <summary>
    /// The locale this text belongs to.
    /// </summary>
    private int mi_LocaleId;

    public string ms_Translation;

    public int LocaleId
    {
      get
      {
        return mi_LocaleId;
      }
    }
  }
}
