namespace StringTableEditor
{
  /// <summary>
  /// The content type of a string. The order is the order of the type combo, which is selected
  /// by (int)Type.
  /// </summary>
  internal enum e_StringType
  {
    TextPlain,
    TextHtml,
    TextXml,
    ApplicationXHtmlXml
  }
}
