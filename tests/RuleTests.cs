// The rules, branches and error paths that the jobs rest on, through Form1 on the simulated board.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FTD2XX_NET;
using TotalPhase;
using Xunit;

/// <summary>
/// Checks Form1's input rules, branches and error paths by driving its controls through FormDriver
/// against the simulated board, then asserting on control text, timer state, board fields and the
/// message each action raises. FormDriver.Message runs an action and returns the text of the
/// message it raised, or null when none appeared; an optional DialogResult answers that message.
/// Each test builds its own driver in a using block, so board and form state never carry over
/// between tests. Only the Aardvark tests set the static FTDI.CableAttached and
/// AardvarkApi.Attached flags themselves.
/// </summary>
public class RuleTests
{
    [Fact]
    public void CycleBoxTakesBlankOrZeroAsEndlessAndCapsAt255()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            driver.Set("textBox_TimerCycles", "abc");
            Assert.Equal("Cycle Box is not a number.", FormDriver.Message(() => driver.Click("button_timerOnOff1")));
            Assert.Equal("0", driver.Text("textBox_TimerCycles"));
            // This click and the click on 27 each follow a click that started the cycle timer. The
            // 300 case shows that two clicks leave the beam off.
            driver.Click("button_timerOnOff1");

            driver.Set("textBox_TimerCycles", "300");
            driver.Click("button_timerOnOff1");
            Assert.Equal("255", driver.Text("textBox_TimerCycles"));
            driver.Click("button_timerOnOff1");
            Assert.False(driver.Board.Beam);

            driver.Set("textBox_TimerCycles", "");
            driver.Click("button_timerOnOff1");
            Assert.Equal("0", driver.Text("textBox_TimerCycles"));
            // With 0 cycles, one full on and off pass keeps the counter at "CNT: 0", leaves the
            // beam on and keeps timer1_On enabled, so the run has no cycle limit.
            driver.Tick("timer1_On");
            driver.Tick("timer1_Off");
            Assert.Equal("CNT: 0", driver.Text("label_TimerCounter"));
            Assert.True(driver.Board.Beam);
            Assert.True(driver.Get<Timer>("timer1_On").Enabled);
        }
    }

    [Fact]
    public void DataLogNeedsATubeNumberAndTheFolderAndStopsOnASecondClick()
    {
        // The test runs with a fresh temp folder as the current directory. The finally block
        // restores the old directory and deletes the folder even when an assertion fails.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        string before = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            using (FormDriver driver = FormDriver.Connected())
            {
                Assert.Equal("Need Tube Number", FormDriver.Message(() => driver.Click("button_datalogging1")));
                Assert.False(driver.Get<Timer>("timer1_datalog").Enabled);

                driver.Set("textBox_tubenumber1", "7");
                // The expected message names c:\lifetesting\tube_7.txt, so the log file name comes
                // from the tube number 7 just entered. Because the folder is missing, the data-log
                // timer stays off.
                Assert.Equal("c:\\lifetesting\\tube_7.txt path not found.", FormDriver.Message(() => driver.Click("button_datalogging1")));
                Assert.False(driver.Get<Timer>("timer1_datalog").Enabled);

                Directory.CreateDirectory("c:/lifetesting");
                // Once the folder exists, the first click starts logging. The second click stops
                // it, leaving the caption "Log Off" and the timer disabled.
                driver.Click("button_datalogging1");
                driver.Click("button_datalogging1");
                Assert.Equal("Log Off", driver.Text("button_datalogging1"));
                Assert.False(driver.Get<Timer>("timer1_datalog").Enabled);
            }
        }
        finally
        {
            Environment.CurrentDirectory = before;
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Each case breaks one rule that the following cases keep. "1234-567890" has 11 characters but
    /// puts its hyphen at index 4. "12345-678901" has 12 characters. The last two cases put a
    /// letter in the first or second five-digit group.
    /// </summary>
    [Theory]
    [InlineData("1234-567890", "Wrong Serial Number format. See Hyphen location.")]
    [InlineData("12345-678901", "Wrong number of characters. Must be 11.")]
    [InlineData("1234x-67890", "Tube Serial Number not all numbers.")]
    [InlineData("12345-6789x", "Power Supply Number not all numbers.")]
    public void SerialNumbersMustBeFiveDigitsAHyphenAndFiveDigits(string entry, string message)
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            driver.Set("textBox_SerialNum", entry);
            Assert.Equal(message, FormDriver.Message(() => driver.KeyPress("textBox_SerialNum", '\r')));
            // Byte 0 still reads 0xFF after the rejected entry, which shows that no record was
            // written.
            Assert.Equal(0xFF, driver.Board.InternalEeprom[0]);
        }
    }

    [Fact]
    public void SerialBoxUnlocksOnlyAfterSAndYes()
    {
        byte[] record = { (byte)'A', 1, 1, 1, 1, 1, 1, 1, 7, 1, 1, 1, 0x39, 0x30, 0, 0x32, 0xD4, 0, 1, 1 };
        using (FormDriver driver = FormDriver.Connected(board => record.CopyTo(board.InternalEeprom, 0)))
        {
            TextBox box = driver.Get<TextBox>("textBox_SerialNum");
            MouseEventArgs doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);

            // Typing 'x' after 's' breaks the sequence, so the double-click raises no message.
            driver.KeyPress("textBox_SerialNum", 's');
            driver.KeyPress("textBox_SerialNum", 'x');
            Assert.Null(FormDriver.Message(() => FormDriver.Raise(box, "OnMouseDoubleClick", doubleClick)));

            driver.KeyPress("textBox_SerialNum", 's');
            // Answering No to the prompt keeps the box read-only.
            Assert.Equal("Store New Serial Number?", FormDriver.Message(() => FormDriver.Raise(box, "OnMouseDoubleClick", doubleClick), DialogResult.No));
            Assert.True(box.ReadOnly);

            driver.Set("textBox_SerialNum", "11111-22222");
            driver.KeyPress("textBox_SerialNum", '\r');
            // 0x39 is the record's own byte at 0x0C, so the unchanged byte shows that pressing
            // Enter in the locked box stored nothing.
            Assert.Equal(0x39, driver.Board.InternalEeprom[0x0C]);
        }
    }

    [Fact]
    public void ShutdownDelayIsOneByteForFirmware6()
    {
        // With firmware byte 6, the requested 300 is stored and shown as 255, the most that one
        // byte holds.
        using (FormDriver driver = FormDriver.Connected(board => { board.InternalEeprom[0x08] = 6; board.UsbShutdownDelay = 200; }))
        {
            Assert.Equal("200", driver.Text("textBox_USBShutDownTime"));
            driver.Set("textBox_USBShutDownTime", "300");
            driver.Click("button_USBShutDownDelay");
            Assert.Equal(255, driver.Board.UsbShutdownDelay);
            Assert.Equal("255", driver.Text("textBox_USBShutDownTime"));
        }
    }

    [Fact]
    public void AardvarkDetachedWhileOpenClosesItAndGreysTheControls()
    {
        using (FormDriver driver = FormDriver.Connected())
        {
            driver.Click("button_i2c");
            FTDI.CableAttached = false;
            AardvarkApi.Attached = true;
            // After three ticks with the cable detached and the adapter attached, the I2C send
            // controls are enabled.
            driver.Tick(times: 3);
            Assert.True(driver.Enabled("button_SendV1"));

            AardvarkApi.Attached = false;
            // The first tick after the adapter disappears reports the communication error and
            // disables every listed control.
            Assert.Equal("error: AA_COMMUNICATION_ERROR", FormDriver.Message(() => driver.Tick()));
            Assert.DoesNotContain(new[] { "button_SendV1", "button_SendI1", "button_XRaysOn1", "button_timerOnOff1" }, driver.Enabled);

            driver.Tick(times: 2);
            Assert.Equal("No Device!", driver.Text("label_USBSerial"));
        }
    }

    [Fact]
    public void AardvarkIsNotOpenedWhileTheBoardIsInAnalogMode()
    {
        // With the cable detached and the adapter present, two ticks show the adapter serial, yet
        // the send button stays disabled.
        using (FormDriver driver = new FormDriver(cableAttached: false, aardvarkAttached: true))
        {
            driver.Tick(times: 2);
            Assert.Equal("I2C/SPI Serial: 2237979999", driver.Text("label_USBSerial"));
            Assert.False(driver.Enabled("button_SendV1"));
        }
    }
}
