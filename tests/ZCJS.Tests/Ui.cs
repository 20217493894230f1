using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives forms as a user would: finds controls by name, raises the events the designer wires, and answers
/// the modal dialogs that a click opens.
/// </summary>
internal static class Ui
{
    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    public static IEnumerable<Control> Descendants(Control root)
    {
        return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }

    /// <summary>
    /// Calls a non-public method, such as a handler the designer wires or Control.OnLeave.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (info != null)
            {
                return info.Invoke(target, args);
            }
        }
        throw new MissingMethodException(target.GetType().Name, method);
    }

    public static void Pump(Func<bool> done, int seconds = 10)
    {
        DateTime deadline = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < deadline)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done(), "timed out");
    }

    /// <summary>
    /// Runs trigger; each modal form that opens meanwhile, or soon after, goes to the next responder. A form beyond the
    /// responders is closed and fails the test, and any modal form left after 20 s is closed, so no test hangs.
    /// </summary>
    public static void Answer(Action trigger, params Action<Form>[] responders)
    {
        List<Form> seen = new List<Form>();
        List<string> unexpected = new List<string>();
        DateTime deadline = DateTime.Now.AddSeconds(20);
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (form != null)
            {
                seen.Add(form);
                if (seen.Count <= responders.Length)
                {
                    responders[seen.Count - 1](form);
                }
                else
                {
                    unexpected.Add(Shown(form));
                    form.Close();
                }
            }
            else if (DateTime.Now > deadline)
            {
                Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
            }
        };
        timer.Start();
        try
        {
            trigger();
            // A dialog may also open after the trigger returns, from the message loop.
            Pump(() => seen.Count >= responders.Length);
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
        Assert.Empty(unexpected);
        Assert.Equal(responders.Length, seen.Count);
    }

    /// <summary>
    /// What a dialog shows: a message box's message, or the report's text.
    /// </summary>
    public static string Shown(Form form)
    {
        Control text = Descendants(form).FirstOrDefault(c => c is Label || c is TextBox);
        return text == null ? form.Text : text.Text;
    }

    /// <summary>
    /// Notes what the dialog shows in shown, then clicks its button with the given text.
    /// </summary>
    public static Action<Form> Click(string button, List<string> shown = null)
    {
        return form =>
        {
            if (shown != null) shown.Add(Shown(form));
            Descendants(form).OfType<Button>().First(b => b.Text == button).PerformClick();
        };
    }

    public static Action<Form> Close(List<string> shown)
    {
        return form =>
        {
            shown.Add(Shown(form));
            form.Close();
        };
    }

    /// <summary>
    /// Answers a file dialog with the given path.
    /// </summary>
    public static Action<Form> File(string path)
    {
        return form =>
        {
            Descendants(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)form.AcceptButton).PerformClick();
        };
    }
}
