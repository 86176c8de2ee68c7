// One short test a job of shared/JOBS.md, through Form1 as the program joins it, on the
// simulated board.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _12WattController_NET;
using FTD2XX_NET;
using Xunit;

public class JobTests
{
    [Fact]
    public void Job01_StartShowsNoDeviceWithTheControlsDisabled()
    {
        // CableAttached is a static flag shared by every test, so it is set to false before the
        // program starts and set back to true in the finally block below.
        FTDI.CableAttached = false;
        string title = null, serial = null;
        bool monitoring = false, anyEnabled = true;
        // The entry point runs on this thread until its form closes, so the form is read and
        // closed from this one-shot timer tick, 1200 ms after it starts.
        Timer look = new Timer { Interval = 1200 };
        look.Tick += (s, e) =>
        {
            // The timer is stopped first so that the form is read and closed only once.
            look.Stop();
            Form1 form = Application.OpenForms.OfType<Form1>().First();
            try
            {
                // This FormDriver constructor only wraps the running form. It leaves
                // SimulatedBoard.Current and both cable flags as they are.
                FormDriver view = new FormDriver(form);
                title = form.Text;
                serial = view.Text("label_USBSerial");
                monitoring = view.Get<Timer>("timer_MonVI").Enabled;
                // Any(view.Enabled) is true if even one of these six controls is enabled.
                anyEnabled = new[] { "button_SendV1", "button_SendI1", "numericUpDown_SetKV", "numericUpDown_SetUA", "button_timerOnOff1", "button_datalogging1" }.Any(view.Enabled);
            }
            finally
            {
                // The form is closed in a finally block so that a failing lookup still lets the
                // entry point return instead of hanging the run.
                form.Close();
            }
        };
        look.Start();
        try
        {
            // This call blocks while the program runs, so all readings come from the tick above.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
        }
        finally
        {
            look.Dispose();
            FTDI.CableAttached = true;
        }

        Assert.Equal("12 Watt Controller Vers: Not Published", title);
        Assert.Equal("No Device!", serial);
        // The monitor timer still runs with no device. This is what lets a later tick find a cable
        // that has been plugged in, as Job14 shows.
        Assert.True(monitoring);
        Assert.False(anyEnabled);
    }

    [Fact]
    public void Job02_ConnectOverUsbReadsSetPointsTubeDataAndDelay()
    {
        // The driver is built without Connected so that the connecting tick is the one under test.
        // The counts match value / 75 * 65536 for kV and value / 1250 * 65536 for uA, rounded: 50
        // kV gives 43690.7, so 43691, and 700 uA gives 36700.2, so 36700.
        using (FormDriver driver = new FormDriver(prepare: board => { board.KvCount = 43691; board.UaCount = 36700; board.UsbShutdownDelay = 300; }))
        {
            driver.Tick();

            Assert.Equal("USB Serial: " + FTDI.CONTROLLER_SERIAL_NUMBER, driver.Text("label_USBSerial"));
            Assert.Equal("50.0", driver.Text("numericUpDown_SetKV"));
            Assert.Equal("700.0", driver.Text("numericUpDown_SetUA"));
            // The internal EEPROM is erased, so the tube record bytes read back as 0xFF, which
            // shows as 255.
            Assert.Equal("255", driver.Text("textBox_TubeTargetType"));
            Assert.Equal("FW Vers: 255", driver.Text("label_FWVers"));
            // The board returns the delay low byte first: 300 goes out as 0x2C, 0x01.
            Assert.Equal("300", driver.Text("textBox_USBShutDownTime"));
            Assert.True(new[] { "button_SendV1", "button_SendI1", "button_timerOnOff1", "button_datalogging1" }.All(driver.Enabled));
        }
    }

    [Fact]
    public void Job03_MonitorShowsReadingsAndTheInterlock()
    {
        // Connected runs one tick, so the board is linked before the beam is switched on.
        using (FormDriver driver = FormDriver.Connected(board => { board.KvCount = 43691; board.UaCount = 36700; board.TemperatureRaw = 210; }))
        {
            driver.Click("button_XRaysOn1");
            // While the beam is on, the simulated monitor reply carries the set points themselves.
            // The kV and uA readings therefore equal the values read at connection.
            driver.Tick();
            // (210 - 98.3) / 3.19 = 35.0
            Assert.Equal(new[] { "50.0", "700.0", "35.0", "KV ON", "UA ON" },
                new[] { "textBox_MonV", "textBox_MonI", "textBox_Temp", "label_KVState", "label_UAState" }.Select(driver.Text));

            // An open interlock forces Beam off at every frame the board handles. It also sets the
            // interlock byte of the monitor reply.
            driver.Board.InterlockOpen = true;
            driver.Tick();
            Assert.Equal(Color.Red, driver.BackColor("button_LockOut"));
            Assert.False(driver.Enabled("button_XRaysOn1"));
            Assert.Equal("XRay Enable", driver.Text("button_XRaysOn1"));
            Assert.Equal("KV OFF", driver.Text("label_KVState"));

            // Once the interlock is closed again, the next tick enables the XRay button once more.
            driver.Board.InterlockOpen = false;
            driver.Tick();
            Assert.True(driver.Enabled("button_XRaysOn1"));
        }
    }

    [Fact]
    public void Job04_SendVLowersTheCurrentAbove35Watts()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // 1000 uA at 50 kV is 50 W, over the 35 W limit. The current comes back as 35 W / 50
            // kV = 700 uA, and only that lower count reaches the board.
            driver.Set("numericUpDown_SetUA", "1000");
            driver.Set("numericUpDown_SetKV", "50");
            driver.Click("button_SendV1");

            Assert.Equal("700.0", driver.Text("numericUpDown_SetUA"));
            Assert.Equal("35.0", driver.Text("textBox_PowerVal"));
            Assert.Equal(43691, driver.Board.KvCount);
            Assert.Equal(36700, driver.Board.UaCount);
            // White marks a set point that the board has echoed.
            Assert.Equal(Color.White, driver.BackColor("numericUpDown_SetKV"));

            driver.Set("numericUpDown_SetUA", "0");
            // 80 kV is above the range and is cut to 75 kV. 75 / 75 * 65536 is one past the 16-bit
            // top, so the board gets 65535.
            driver.Set("numericUpDown_SetKV", "80");
            driver.Click("button_SendV1");
            Assert.Equal("75.0", driver.Text("numericUpDown_SetKV"));
            Assert.Equal(65535, driver.Board.KvCount);
        }
    }

    [Fact]
    public void Job05_SendILowersTheVoltageAbove35Watts()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // Here the voltage is lowered instead: 35 W / 1000 uA = 35 kV. Its count is 35 / 75 *
            // 65536 = 30583.5 rounded down to 30583, and 1000 uA gives 52428.8, so 52429.
            driver.Set("numericUpDown_SetKV", "50");
            driver.Set("numericUpDown_SetUA", "1000");
            driver.Click("button_SendI1");

            Assert.Equal("35.0", driver.Text("numericUpDown_SetKV"));
            Assert.Equal("35.0", driver.Text("textBox_PowerVal"));
            Assert.Equal(30583, driver.Board.KvCount);
            Assert.Equal(52429, driver.Board.UaCount);
            Assert.Equal(Color.White, driver.BackColor("numericUpDown_SetUA"));

            driver.Set("numericUpDown_SetKV", "0");
            // 1500 uA is above the range and comes back as 1200. With 0 kV the power limit does
            // not bind.
            driver.Set("numericUpDown_SetUA", "1500");
            driver.Click("button_SendI1");
            Assert.Equal("1200.0", driver.Text("numericUpDown_SetUA"));
        }
    }

    [Fact]
    public void Job06_XRayButtonAndSpaceBarToggleTheBeam()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // Each click toggles the board's beam. The button reads "XRay Disable" in Red while
            // the beam is on.
            driver.Click("button_XRaysOn1");
            Assert.True(driver.Board.Beam);
            Assert.Equal("XRay Disable", driver.Text("button_XRaysOn1"));
            Assert.Equal(Color.Red, driver.BackColor("button_XRaysOn1"));

            driver.Click("button_XRaysOn1");
            Assert.False(driver.Board.Beam);
            Assert.Equal("XRay Enable", driver.Text("button_XRaysOn1"));
            Assert.Equal(Color.LightGray, driver.BackColor("button_XRaysOn1"));

            // A null name raises the key press on the form itself. Space does nothing until the
            // space-bar checkbox is checked.
            driver.KeyPress(null, ' ');
            Assert.False(driver.Board.Beam);
            driver.Get<CheckBox>("checkBox_SpaceBarXRayEnable").Checked = true;
            driver.KeyPress(null, ' ');
            Assert.True(driver.Board.Beam);
            Assert.Equal("XRay Disable", driver.Text("button_XRaysOn1"));
        }
    }

    [Fact]
    public void Job07_TimedCyclingStopsWithTheBeamOffAtTheCount()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // Each of the two cycles is an On tick, which leaves the beam off, then an Off tick,
            // which raises the counter.
            driver.Set("textBox_TimerCycles", "2");
            driver.Click("button_timerOnOff1");
            Assert.True(driver.Board.Beam);

            for (int cycle = 1; cycle <= 2; cycle++)
            {
                driver.Tick("timer1_On");
                Assert.False(driver.Board.Beam);
                driver.Tick("timer1_Off");
                Assert.Equal("CNT: " + cycle, driver.Text("label_TimerCounter"));
            }

            // At the count the beam stays off and both timers are stopped, so nothing switches it
            // on again.
            Assert.False(driver.Board.Beam);
            Assert.False(driver.Get<Timer>("timer1_On").Enabled || driver.Get<Timer>("timer1_Off").Enabled);
            Assert.Equal("TimerOff", driver.Text("button_timerOnOff1"));
        }
    }

    [Fact]
    public void Job08_DataLogWritesItsHeaderAndALineAnInterval()
    {
        // A fresh temporary folder becomes the current directory and holds the c:/lifetesting
        // directory for the log. The finally block restores the directory and deletes the folder
        // even if an assertion fails.
        string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, "c:/lifetesting"));
        string before = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            using (FormDriver driver = FormDriver.Connected())
            {
                driver.Set("textBox_tubenumber1", "7");
                driver.Click("button_datalogging1");
                Assert.Equal("Log ON!", driver.Text("button_datalogging1"));
                Assert.True(driver.Get<Timer>("timer1_datalog").Enabled);

                // The first datalog tick comes with the beam off and the second after it is on.
                // This gives one OFF line and one ON line after the three header lines.
                driver.Tick("timer1_datalog");
                driver.Click("button_XRaysOn1");
                driver.Tick(times: 5);
                driver.Tick("timer1_datalog");

                // The file name carries the tube number typed above.
                string[] lines = System.IO.File.ReadAllLines("c:\\lifetesting\\tube_7.txt");
                Assert.Equal(5, lines.Length);
                Assert.Equal("MUHV50 LifeTime Testing", lines[0]);
                Assert.Equal("Tube is 7", lines[1]);
                Assert.StartsWith("Started at ", lines[2]);
                Assert.EndsWith("  OFF", lines[3]);
                Assert.EndsWith("  ON", lines[4]);
            }
        }
        finally
        {
            Environment.CurrentDirectory = before;
            System.IO.Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void Job09_ControlModeButtonsSetTheBoardAndTheAardvarkProtocol()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // SET_CONTROL_MODE keeps its payload in record byte 0x12: 2 for the I2C button and 1
            // for analog. The form's own control_type field is 1 for I2C and 0 for analog.
            driver.Click("button_i2c");
            Assert.Equal(2, driver.Board.InternalEeprom[0x12]);
            Assert.Equal(Color.LightGreen, driver.BackColor("button_i2c"));
            Assert.Equal(1, driver.Get<byte>("control_type"));

            driver.Click("button_analog");
            Assert.Equal(1, driver.Board.InternalEeprom[0x12]);
            Assert.Equal(Color.LightGreen, driver.BackColor("button_analog"));
            Assert.Equal(Color.Tan, driver.BackColor("button_i2c"));
            Assert.Equal(0, driver.Get<byte>("control_type"));
        }
    }

    [Fact]
    public void Job10_UsbOverrideToggles()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // The board's override flag follows each click, and the button is Red while the flag
            // is on.
            driver.Click("button_USBOverride");
            Assert.True(driver.Board.UsbOverride);
            Assert.Equal(Color.Red, driver.BackColor("button_USBOverride"));

            driver.Click("button_USBOverride");
            Assert.False(driver.Board.UsbOverride);
            Assert.Equal(Color.LightGray, driver.BackColor("button_USBOverride"));
        }
    }

    [Fact]
    public void Job11_UsbAutoShutdownAndItsDelay()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // The first click clears the board's auto-shutdown flag and the second sets it again.
            driver.Click("checkBox_USBAutoShutDown");
            Assert.False(driver.Board.UsbShutdown);
            driver.Click("checkBox_USBAutoShutDown");
            Assert.True(driver.Board.UsbShutdown);

            driver.Set("textBox_USBShutDownTime", "300");
            // The board stores the delay and answers with it, 300, low byte first.
            driver.Click("button_USBShutDownDelay");
            Assert.Equal(300, driver.Board.UsbShutdownDelay);
            Assert.Equal("300", driver.Text("textBox_USBShutDownTime"));
        }
    }

    [Fact]
    public void Job12_TargetTypeIsWrittenToInternalEeprom()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // Message answers the box from a 50 ms timer and returns its text. The rejected value
            // leaves record byte 0x05 erased at 0xFF.
            driver.Set("textBox_TubeTargetType", "x7");
            Assert.Equal("Target Type is not a number.  Try again...", FormDriver.Message(() => driver.Click("button_SetTargetType")));
            Assert.Equal(0xFF, driver.Board.InternalEeprom[0x05]);

            driver.Set("textBox_TubeTargetType", "7");
            driver.Click("button_SetTargetType");

            Assert.Equal(7, driver.Board.InternalEeprom[0x05]);
        }
    }

    [Theory]
    [InlineData("button_i2c")]
    [InlineData("button_spi")]
    public void Job13_AardvarkTakesOverOnceTheUsbLinkIsGone(string modeButton)
    {
        // The form connects over USB first, with a kV count and a target type byte for it to read
        // back over the adapter.
        using (FormDriver driver = FormDriver.Connected(board => { board.KvCount = 43691; board.InternalEeprom[0x05] = 9; }))
        {
            driver.Click(modeButton);
            // Both links are static flags: the USB cable is pulled and the Aardvark is attached
            // while the form keeps running.
            FTDI.CableAttached = false;
            TotalPhase.AardvarkApi.Attached = true;
            // As in Job14, the first tick greys the controls and the second finds no device. By
            // the third the form reports the adapter, whose serial is
            // AardvarkApi.ADAPTER_UNIQUE_ID.
            driver.Tick(times: 3);

            Assert.Equal("I2C/SPI Serial: 2237979999", driver.Text("label_USBSerial"));
            Assert.Equal("50.0", driver.Text("numericUpDown_SetKV"));
            Assert.Equal("9", driver.Text("textBox_TubeTargetType"));

            driver.Set("numericUpDown_SetKV", "40");
            // 40 / 75 * 65536 = 34952.5, rounded to 34953.
            driver.Click("button_SendV1");
            Assert.Equal(34953, driver.Board.KvCount);
            Assert.Equal(Color.White, driver.BackColor("numericUpDown_SetKV"));

            // The timer's beam commands read the board's whole echo, which colours the XRay button.
            driver.Click("button_timerOnOff1");
            Assert.Equal(Color.Red, driver.BackColor("button_XRaysOn1"));
            // The second click stops the timed cycling, and the beam off shows as LightGray.
            driver.Click("button_timerOnOff1");
            Assert.Equal(Color.LightGray, driver.BackColor("button_XRaysOn1"));
        }
    }

    [Fact]
    public void Job14_LostDeviceGreysTheControlsAndReconnects()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // The beam is on when the cable is pulled.
            driver.Click("button_XRaysOn1");
            FTDI.CableAttached = false;
            driver.Tick();
            Assert.DoesNotContain(new[] { "button_SendV1", "button_SendI1", "button_XRaysOn1", "button_timerOnOff1", "button_datalogging1" }, driver.Enabled);

            // On the second tick no device is listed, so the label reads "No Device!".
            driver.Tick();
            Assert.Equal("No Device!", driver.Text("label_USBSerial"));

            FTDI.CableAttached = true;
            // With the cable back, a single tick reconnects and re-enables the controls.
            driver.Tick();
            Assert.Equal("USB Serial: " + FTDI.CONTROLLER_SERIAL_NUMBER, driver.Text("label_USBSerial"));
            Assert.True(driver.Enabled("button_SendV1"));
        }
    }

    [Fact]
    public void Job15_QuitSwitchesTheBeamOffAndExits()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            driver.Click("button_XRaysOn1");
            Assert.True(driver.Board.Beam);

            // The board takes command 0x5A as beam off whatever its payload. The form is hidden
            // afterwards.
            driver.Click("btnQuit");

            Assert.False(driver.Board.Beam);
            Assert.False(driver.Form.Visible);
        }
    }

    [Fact]
    public void Job16_EditingASetPointMarksItUntilTheEcho()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            foreach (string box in new[] { "numericUpDown_SetKV", "numericUpDown_SetUA" })
            {
                // A digit key-down marks each set point box Aquamarine as edited.
                FormDriver.Raise(driver.Get<Control>(box), "OnKeyDown", new KeyEventArgs(Keys.D5));
                Assert.Equal(Color.Aquamarine, driver.BackColor(box));
            }

            // Sending a value that the board echoes turns the box back to White.
            driver.Set("numericUpDown_SetKV", "5");
            driver.Click("button_SendV1");
            Assert.Equal(Color.White, driver.BackColor("numericUpDown_SetKV"));
        }
    }

    [Fact]
    public void Job17_TubeDataShowsTheRecord()
    {
        // These 20 bytes are the whole TUBE_RECORD_SIZE record. The serial text pairs 0x3039
        // (12345) and 0xD432 (54322), each stored low byte first. Byte 0x12 holds 2, the I2C mode
        // of Job09, which matches button_i2c being LightGreen.
        byte[] record = { (byte)'A', 1, 3, 14, 26, 2, 5, 4, 7, 3, 6, 8, 0x39, 0x30, 0, 0x32, 0xD4, 0, 2, 1 };
        using (FormDriver driver = FormDriver.Connected(board => record.CopyTo(board.InternalEeprom, 0)))
        {

            Assert.Equal("EEPROM Programmed YES!", driver.Text("label_EEPROM_Programmed"));
            Assert.Equal(new[] { "TUB00130", "3/14/26", "2", "50", "4", "7", "3", "6", "8", "12345-54322", "2", "1" },
                new[] { "textBox_TubePartNumber", "textBox_TubeManuDate", "textBox_TubeTargetType", "textBox_TubeThickness", "textBox_HardWareRev",
                    "textBox_FirmWareRev", "textBox_BootLoadRev", "textBox_I2CRev", "textBox_SPIRev", "textBox_SerialNum", "textBox_ControlType",
                    "textBox_PullUpMode" }.Select(driver.Text));
            Assert.Equal(Color.LightGreen, driver.BackColor("button_i2c"));
        }
    }

    [Fact]
    public void Job18_StoredSerialNumbersLockTheBox()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // The erased record shows as "No Serial #'s".
            Assert.Equal("No Serial #'s", driver.Text("textBox_SerialNum"));

            driver.Set("textBox_SerialNum", "12345-67890");
            driver.Click("button_SerialNumStore");

            Assert.Equal("12345-67890", driver.Text("textBox_SerialNum"));
            Assert.True(driver.Get<TextBox>("textBox_SerialNum").ReadOnly);
            Assert.False(driver.Enabled("button_SerialNumStore"));
            // Storing the serial numbers also puts 'A' at byte 0, the same value Job17's record
            // has there.
            Assert.Equal((byte)'A', driver.Board.InternalEeprom[0]);

            driver.KeyPress("textBox_SerialNum", 's');
            // The double-click is answered Yes, which unlocks the box and the store button.
            FormDriver.Message(() => FormDriver.Raise(driver.Get<Control>("textBox_SerialNum"), "OnMouseDoubleClick",
                new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), DialogResult.Yes);
            Assert.False(driver.Get<TextBox>("textBox_SerialNum").ReadOnly);
            Assert.True(driver.Enabled("button_SerialNumStore"));
        }
    }

    [Fact]
    public void Job19_InternalEepromByteAndReadAll()
    {
        // the stored limits at 0x44: kV count 0xC000, uA count 0x2000, power count 0x18000000
        byte[] limits = { 0x00, 0xC0, 0xFF, 0xFF, 0x00, 0x20, 0x00, 0x00, 0x00, 0x18 };
        // The limit bytes are copied in by prepare, before Form1 is created and connects.
        using (FormDriver driver = FormDriver.Connected(board => limits.CopyTo(board.InternalEeprom, 0x44)))
        {
            // EEPROM addresses are typed in hex: "41" is 0x41.
            driver.Set("textBox_EEAddress", "41");
            driver.Set("textBox_EEData", "5A");
            driver.Click("button_IntEEWrite");
            Assert.Equal(0x5A, driver.Board.InternalEeprom[0x41]);

            driver.Set("textBox_EEData", "");
            driver.Click("button_IntEERead");
            Assert.Equal("5A", driver.Text("textBox_EEData"));

            driver.Click("button_IntEEReadAll");
            string[] lines = driver.Text("textBox_IntEEData").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(16, lines.Length);
            // This is row 0x40 of the sixteen 16-byte rows: 0x41 holds the written 0x5A, and the
            // limits start at 0x44.
            Assert.Equal(" 40 FF 5A FF FF 00 C0 FF FF 00 20 00 00 00 18 FF FF", lines[4]);
            // The scaled values match: 0xC000 / 65536 * 75 = 56.25 kV, 0x2000 / 65536 * 1250 =
            // 156.25 uA, and 0x18000000 / 2^32 * 93.75 = 8.79, where 93.75 W is 75 kV times 1250
            // uA.
            Assert.Equal(new[] { "C000", "56.25", "2000", "156.25", "18000000", "8.79" },
                new[] { "textBox_MAXKV", "textBox_MAXKVScaled", "textBox_MAXUA", "textBox_MAXUAScaled", "textBox_MAXPOWER", "textBox_MAXPOWERScaled" }.Select(driver.Text));
        }
    }

    [Fact]
    public void Job20_ExternalEepromByteAndPageRead()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            driver.Set("textBox_EEAddress", "12345");
            driver.Set("textBox_EEData", "A5");
            driver.Click("button_ExtEEWrite");
            Assert.Equal(0xA5, driver.Board.ExternalEeprom[0x12345]);

            driver.Set("textBox_EEData", "");
            driver.Click("button_ExtEERead");
            Assert.Equal("A5", driver.Text("textBox_EEData"));

            driver.Set("textBox_EEPageStart", "291"); // page 0x123
            driver.Set("textBox_NumofPages", "1");
            // Page 0x123 of 256 bytes starts at 0x12300. Its fifth row, at offset 0x40, holds
            // 0x12345.
            driver.Click("button_ExtEEPageRead");
            string[] lines = driver.Text("textBox_IntEEData").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(16, lines.Length);
            Assert.Equal(" 12340 FF FF FF FF FF A5 FF FF FF FF FF FF FF FF FF FF", lines[4]);
        }
    }

    [Fact]
    public void Job21_IdMemoryByteAndReadAll()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            // The ID memory has 256 bytes, so 0xF3 falls in the last of the 16 rows, in column 3.
            driver.Set("textBox_EEAddress", "F3");
            driver.Set("textBox_EEData", "3C");
            driver.Click("button_ExtEEIDWrite");
            Assert.Equal(0x3C, driver.Board.IdMemory[0xF3]);

            driver.Set("textBox_EEData", "");
            driver.Click("button_ExtEEIDRead");
            Assert.Equal("3C", driver.Text("textBox_EEData"));

            driver.Click("button_ExtIDReadAll");
            string[] lines = driver.Text("textBox_IntEEData").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(16, lines.Length);
            Assert.Equal("    F0 FF FF FF 3C FF FF FF FF FF FF FF FF FF FF FF FF", lines[15]);
        }
    }

    [Fact]
    public void Job22_MonitorExtrasShowDifferencesAndTheEventIndex()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            string[] boxes = { "textBox_MaxKVDiff", "textBox_MaxUADiff", "textBox_KVAvg", "textBox_UAAvg" };
            // Four clicks switch the beam on twice, and EventIndex counts only off-to-on changes.
            // It therefore ends at 2, with the beam off.
            for (int i = 0; i < 4; i++)
                driver.Click("button_XRaysOn1");
            driver.Board.KvDifference = 300;
            driver.Board.UaDifference = 500;
            // The first tick sees the larger differences and the second the smaller. The maxima
            // keep 300 and 500, while the other two boxes show 20.0 and 40.0.
            driver.Tick();
            driver.Board.KvDifference = 20;
            driver.Board.UaDifference = 40;
            driver.Tick();

            Assert.Equal("2", driver.Text("textBox_EventIdx"));
            Assert.Equal(new[] { "300", "500", "20.0", "40.0" }, boxes.Select(driver.Text));

            // The maxima start again from the current differences once the board is reconnected.
            FTDI.CableAttached = false;
            // Two ticks without the cable drop the link, and the tick after plugging it back in
            // reconnects.
            driver.Tick(times: 2);
            FTDI.CableAttached = true;
            driver.Tick();
            Assert.Equal(new[] { "20", "40", "20.0", "40.0" }, boxes.Select(driver.Text));
        }
    }
}
