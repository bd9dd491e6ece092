using System;
using System.Windows.Forms;

namespace StringTableEditor
{
   static class Program
   {
      /// <summary>
      /// The main entry point. args[0], when given, is the string table to open.
      /// </summary>
      [STAThread]
      static void Main(string[] args)
      {
         Application.EnableVisualStyles();
         Application.SetCompatibleTextRenderingDefault(false);
         Application.Run(new StringTableEditor(args));
      }
   }
}
