// One short test a job of shared/JOBS.md, through Form1 as the program joins it, on the
// simulated board.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _12WattController_NET;
using FTD2XX_NET;
using Stubs;
using Xunit;

public class JobTests
{
    [Fact]
    public void Job01_StartShowsNoDeviceWithTheControlsDisabled()
    {
        FTDI.CableAttached = false;
        string title = null, serial = null;
        bool monitoring = false, anyEnabled = true;
        Timer look = new Timer { Interval = 1200 };
        look.Tick += (s, e) =>
        {
            look.Stop();
            Form1 form = Application.OpenForms.OfType<Form1>().Single();
            FormDriver view = new FormDriver(form);
            title = form.Text;
            serial = view.Text("label_USBSerial");
            monitoring = view.Get<Timer>("timer_MonVI").Enabled;
            anyEnabled = new[] { "button_SendV1", "button_SendI1", "numericUpDown_SetKV", "numericUpDown_SetUA", "button_timerOnOff1", "button_datalogging1" }.Any(view.Enabled);
            form.Close();
        };
        look.Start();
        try
        {
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }
        finally
        {
            look.Dispose();
            FTDI.CableAttached = true;
        }

        Assert.Equal("12 Watt Controller Vers: Not Published", title);
        Assert.Equal("No Device!", serial);
        Assert.True(monitoring);
        Assert.False(anyEnabled);
    }

    [Fact]
    public void Job02_ConnectOverUsbReadsSetPointsTubeDataAndDelay()
    {
        using (FormDriver driver = new FormDriver(prepare: board => { board.KvCount = 43691; board.UaCount = 36700; board.UsbShutdownDelay = 300; }))
        {
            driver.Tick();

            Assert.Equal("USB Serial: " + FTDI.CONTROLLER_SERIAL_NUMBER, driver.Text("label_USBSerial"));
            Assert.Equal("50.0", driver.Text("numericUpDown_SetKV"));
            Assert.Equal("700.0", driver.Text("numericUpDown_SetUA"));
            Assert.Equal("255", driver.Text("textBox_TubeTargetType"));
            Assert.Equal("FW Vers: 255", driver.Text("label_FWVers"));
            Assert.Equal("300", driver.Text("textBox_USBShutDownTime"));
            Assert.True(new[] { "button_SendV1", "button_SendI1", "button_timerOnOff1", "button_datalogging1" }.All(driver.Enabled));
        }
    }

    [Fact]
    public void Job15_QuitSwitchesTheBeamOffAndExits()
    {
        using (FormDriver driver = new FormDriver())
        {
            driver.Tick();
            driver.Click("button_XRaysOn1");
            Assert.True(driver.Board.Beam);

            driver.Click("btnQuit");

            Assert.False(driver.Board.Beam);
            Assert.False(driver.Form.Visible);
        }
    }

    [Fact]
    public void Job12_TargetTypeIsWrittenToInternalEeprom()
    {
        using (FormDriver driver = new FormDriver())
        {
            driver.Tick();
            driver.Set("textBox_TubeTargetType", "x7");
            Assert.Equal("Target Type is not a number.  Try again...", FormDriver.Message(() => driver.Click("button_SetTargetType")));
            Assert.Equal(0xFF, driver.Board.InternalEeprom[0x05]);

            driver.Set("textBox_TubeTargetType", "7");
            driver.Click("button_SetTargetType");

            Assert.Equal(7, driver.Board.InternalEeprom[0x05]);
        }
    }
}
