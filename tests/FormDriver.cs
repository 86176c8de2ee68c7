// Drives Form1 as the program joins it: shows it on a new simulated board, raises its controls'
// own events, and reads the controls back by their names in the form.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _12WattController_NET;
using FTD2XX_NET;
using Stubs;
using TotalPhase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormDriver : IDisposable
{
    public readonly SimulatedBoard Board = new SimulatedBoard();
    public readonly Form1 Form;

    /// <summary>Reads a Form1 that the program itself started.</summary>
    public FormDriver(Form1 form)
    {
        Form = form;
    }

    /// <summary>Starts Form1 on a new board, prepared by prepare before the form shows.</summary>
    public FormDriver(bool cableAttached = true, bool aardvarkAttached = false, Action<SimulatedBoard> prepare = null)
    {
        SimulatedBoard.Current = Board;
        FTDI.CableAttached = cableAttached;
        AardvarkApi.Attached = aardvarkAttached;
        if (prepare != null) prepare(Board);
        Form = new Form1();
        Form.Show();
        // Ticks come from the test alone: no real monitor tick falls within a test.
        Get<Timer>("timer_MonVI").Interval = 3600000;
    }

    /// <summary>Starts Form1 and lets one monitor tick connect it over USB.</summary>
    public static FormDriver Connected(Action<SimulatedBoard> prepare = null)
    {
        FormDriver driver = new FormDriver(prepare: prepare);
        driver.Tick();
        return driver;
    }

    public T Get<T>(string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
    }

    public string Text(string name)
    {
        return Get<Control>(name).Text;
    }

    public bool Enabled(string name)
    {
        return Get<Control>(name).Enabled;
    }

    public System.Drawing.Color BackColor(string name)
    {
        return Get<Control>(name).BackColor;
    }

    public void Set(string name, string text)
    {
        Get<Control>(name).Text = text;
    }

    /// <summary>Raises the protected On... method that the control's event comes from.</summary>
    public static void Raise(object target, string method, EventArgs e)
    {
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
    }

    public void Click(string name)
    {
        Raise(Get<Control>(name), "OnClick", EventArgs.Empty);
    }

    public void Tick(string timer = "timer_MonVI", int times = 1)
    {
        for (int i = 0; i < times; i++)
            Raise(Get<Timer>(timer), "OnTick", EventArgs.Empty);
    }

    public void KeyPress(string name, char key)
    {
        Raise(name == null ? (Control)Form : Get<Control>(name), "OnKeyPress", new KeyPressEventArgs(key));
    }

    /// <summary>
    /// Runs action and answers the message box it shows; returns the message, or null if none.
    /// </summary>
    public static string Message(Action action, DialogResult answer = DialogResult.OK)
    {
        string message = null;
        Timer closer = new Timer { Interval = 50 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.DialogResult = answer;
                box.Close();
            }
        };
        closer.Start();
        try { action(); }
        finally { closer.Dispose(); }
        return message;
    }

    public void Dispose()
    {
        Form.Dispose();
        FTDI.CableAttached = true;
        AardvarkApi.Attached = false;
    }
}
