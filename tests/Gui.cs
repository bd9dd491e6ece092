using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StringTableEditor.Tests
{
  /// <summary>
  /// Runs the tests' window work on one STA thread, which keeps every form of the run, and
  /// answers the modal dialogs that a step opens.
  /// </summary>
  internal static class Gui
  {
    private static readonly BlockingCollection<Action> mk_Work = new BlockingCollection<Action>();

    static Gui()
    {
      Thread lk_Thread = new Thread(() => { foreach (Action lk_Step in mk_Work.GetConsumingEnumerable()) lk_Step(); });
      lk_Thread.IsBackground = true;
      lk_Thread.SetApartmentState(ApartmentState.STA);
      lk_Thread.Start();
    }

    public static void Run(Action ak_Test)
    {
      Exception lk_Error = null;
      ManualResetEventSlim lk_Done = new ManualResetEventSlim();
      mk_Work.Add(() =>
      {
        try { ak_Test(); }
        catch (Exception e) { lk_Error = e; }
        finally { lk_Done.Set(); }
      });
      if (!lk_Done.Wait(TimeSpan.FromSeconds(120)))
        throw new TimeoutException("The window thread did not finish the test.");
      if (lk_Error != null)
        ExceptionDispatchInfo.Capture(lk_Error).Throw();
    }

    /// <summary>
    /// Runs a step, giving each modal dialog it opens to the next answer. Returns the texts of
    /// the dialogs, the message for a message box and the title otherwise. A dialog beyond the
    /// answers is cancelled and still listed. A dialog that stays open is answered once.
    /// </summary>
    public static List<string> Dialogs(Action ak_Step, params Action<Form>[] ak_Answers)
    {
      List<string> lk_Texts = new List<string>();
      HashSet<Form> lk_Seen = new HashSet<Form>();
      using (System.Windows.Forms.Timer lk_Timer = new System.Windows.Forms.Timer())
      {
        lk_Timer.Interval = 50;
        lk_Timer.Tick += delegate
        {
          foreach (Form lk_Form in new List<Form>(Application.OpenForms.Cast()))
          {
            if (!lk_Form.Modal || !lk_Form.Visible || !lk_Seen.Add(lk_Form))
              continue;
            FieldInfo lk_Message = lk_Form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            lk_Texts.Add(lk_Message != null ? (string)lk_Message.GetValue(lk_Form) : lk_Form.Text);
            // The answer runs from the message loop, so that the dialogs it opens in turn are
            // answered by later ticks.
            Action<Form> lk_Answer = lk_Texts.Count <= ak_Answers.Length ? ak_Answers[lk_Texts.Count - 1] : Press(DialogResult.Cancel);
            lk_Form.BeginInvoke(lk_Answer, lk_Form);
            return;
          }
        };
        lk_Timer.Start();
        ak_Step();
      }
      return lk_Texts;
    }

    public static Action<Form> Press(DialogResult ae_Result)
    {
      return f => f.DialogResult = ae_Result;
    }

    private static IEnumerable<Form> Cast(this FormCollection ak_Forms)
    {
      foreach (Form lk_Form in ak_Forms)
        yield return lk_Form;
    }

    /// <summary>
    /// A private field of a form or dialog.
    /// </summary>
    public static T Get<T>(object ak_Owner, string as_Name)
    {
      return (T)ak_Owner.GetType().GetField(as_Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ak_Owner);
    }

    public static void Set(object ak_Owner, string as_Name, object ak_Value)
    {
      ak_Owner.GetType().GetField(as_Name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ak_Owner, ak_Value);
    }

    public static object Call(object ak_Owner, string as_Name, params object[] ak_Args)
    {
      return ak_Owner.GetType().GetMethod(as_Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ak_Owner, ak_Args);
    }

    public static string TempDir()
    {
      string ls_Dir = Path.Combine(Path.GetTempPath(), "ste-tests-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(ls_Dir);
      return ls_Dir;
    }
  }

  /// <summary>
  /// The main window as Program creates it, shown, and disposed after the test.
  /// </summary>
  internal sealed class Editor : IDisposable
  {
    public readonly StringTableEditor Form;

    public Editor(params string[] as_Args)
    {
      Form = new StringTableEditor(as_Args);
      Form.Show();
      Application.DoEvents();
    }

    public T Get<T>(string as_Name)
    {
      return Gui.Get<T>(Form, as_Name);
    }

    public k_StringTable Table
    {
      get { return Get<k_StringTable>("mk_StringTable"); }
    }

    public void Click(string as_Item)
    {
      object lk_Item = Gui.Get<object>(Form, as_Item);
      if (lk_Item is ToolStripItem)
        ((ToolStripItem)lk_Item).PerformClick();
      else
        ((Button)lk_Item).PerformClick();
      Application.DoEvents();
    }

    public void Dispose()
    {
      Form.Dispose();
    }
  }
}
