/*
 * Runs a kV/uA controller from a Windows Forms window, over either an FTDI USB link or an Aardvark
 * I2C/SPI adapter. A monitor timer finds and opens the link on its own, then polls status on each
 * tick. Every exchange goes through Serial_ByteOut1: it writes a request built in a shared packet
 * buffer, collects the reply into incoming_packet1 and hands it to Process_Data1. Process_Data1
 * switches on the echoed command byte and updates the controls and a few state fields. Button
 * handlers build setpoint, beam, control-mode, serial-number and EEPROM requests the same way,
 * setting waitfordata1 around each call so the poll does not cut in. Two chained timers cycle the
 * beam on and off, and a third appends readings to a log file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Deployment.Application;
using System.IO;
using FTD2XX_NET;
using TotalPhase;

namespace _12WattController_NET
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Size of dataIn and dataOut; dataIn receives Aardvark replies before they are copied into
        /// the 30-byte incoming_packet1.
        /// </summary>
        public const int BUFFER_SIZE = 2048;
        /// <summary>
        /// Requested I2C clock passed to aa_i2c_bitrate; the adapter returns the rate it actually
        /// set, which Open_Aardvark_Port1 formats into output.
        /// </summary>
        public const int I2C_BITRATE = 100;	/* kHz */
        public const int BUS_TIMEOUT = 150;	/* ms */
        public const int SPI_BITRATE = 100;	/* kHz */
        /// <summary>
        /// Values of device_is. NONE means no link kind is known, so check_for_devices must search
        /// both kinds; USB and AARDVARK pick the branch in Serial_ByteOut1 and the close path in
        /// btnQuit_Click. NONE also serves as the "no bus" value of control_type.
        /// </summary>
        public const byte NONE = 0;
        public const byte USB = 1;
        public const byte AARDVARK = 2;
        /// <summary>
        /// Cap in watts on kV × uA / 1000, applied by both Send handlers; when a request would
        /// exceed it, the other setpoint is lowered so the product lands exactly on 35.
        /// </summary>
        public const double MAXPOWER = 35;

        // command codes
        private const byte SET_KV1 = 0x40;
        /// <summary>
        /// Each code goes in byte 1 of a request and comes back in byte 1 of the reply, where
        /// Process_Data1 switches on it; the reply length each caller passes must match what the
        /// device sends for that code.
        /// </summary>
        private const byte SET_UA1 = 0x41;
        private const byte XRAY_EN1 = 0x42;
        private const byte GET_ALL_SET_POINTS_HI = 0x43;
        private const byte GET_FW_VERSION = 0x44;
        private const byte GET_TUBE_SERIAL_NUMBERS = 0x52;
        private const byte STORE_TUBE_SERIAL_NUMBERS = 0x53;
        private const byte SET_CONTROL_MODE = 0x70;
        private const byte GET_CONTROL_MODE = 0x71;
        private const byte TURN_ON_USB_OVERRIDE = 0x72;
        private const byte SET_USB_SHUTDOWN_NOTIMER = 0x74;
        private const byte SET_USB_SHUTDOWN_TIMER = 0x76;
        private const byte GET_USB_SHUTDOWN_TIMER = 0x77;
        /// <summary>
        /// Status poll code sent by every monitor tick; its reply carries the live readings,
        /// lockout, temperature, on/off states, diffs and event index.
        /// </summary>
        private const byte GET_ALL_GOOD_TO_GO_HI = 0x80;
        private const byte GET_ALL_TUBE_DATA_HI = 0x81;
        /// <summary>
        /// Used both to read the tube block (get_hardware_vers) and, with a 20-byte payload, to
        /// rewrite it (store_serial_numbers); its reply shares a case with GET_ALL_TUBE_DATA_HI.
        /// </summary>
        private const byte GET_ALL_TUBE_DATA_RR = 0x82;
        private const byte INT_EE_READ = 0x90;
        private const byte INT_EE_WRITE = 0x91;
        private const byte EXT_EE_READ = 0x92;
        private const byte EXT_EE_WRITE = 0x93;
        /// <summary>
        /// The READ16 codes ask for 16 bytes at once; each reply is appended as one hex line to
        /// textBox_IntEEData.
        /// </summary>
        private const byte INT_EE_READ16 = 0x94;
        private const byte EXT_EE_READ16 = 0x95;
        private const byte EXT_ID_READ = 0x96;
        private const byte EXT_ID_WRITE = 0x97;
        private const byte EXT_ID_READ16 = 0x98;

        // I2C slave address of the controller
        private const ushort HARDWARE_ADD = 0x22;

        // scaling
        private const double ADC_SCALE = 13107.2;
        /// <summary>
        /// Raw 16-bit values convert to units as raw / ADC_SCALE × KV_SCALE for kV or × UA_SCALE
        /// for uA, and back the other way when sending. Example: raw 26214 gives 26214 / 13107.2 ×
        /// 15 ≈ 30.0 kV, or × 250 ≈ 500.0 uA.
        /// </summary>
        private const double KV_SCALE = 15;
        private const double UA_SCALE = 250;
        /// <summary>
        /// Clamp limits applied by the Send handlers before the power check; the NumericUpDown
        /// maxima set in the designer are higher (80 and 1500), so larger entries are accepted in
        /// the box and clamped only when sent.
        /// </summary>
        private const double KV_MAX = 75;
        private const double UA_MAX = 1200;
        /// <summary>
        /// Temperature is (raw − 98.3) / 3.19; a raw value of 178 gives 79.7 / 3.19 ≈ 25.0.
        /// </summary>
        private const double AD590_C_BIAS = 98.3;
        private const double AD590_MULTIPLIER = 3.19;

        // control_type values for the Aardvark
        private const byte I2C_MODE = 1;
        /// <summary>
        /// Adapter-side bus choice read by Open_Aardvark_Port1 and Serial_ByteOut1. These numbers
        /// differ from the device's CONTROL_ codes: the control-mode reply maps CONTROL_I2C (2) to
        /// I2C_MODE (1) and CONTROL_SPI (3) to SPI_MODE (2).
        /// </summary>
        private const byte SPI_MODE = 2;

        // control modes reported by the device
        private const byte CONTROL_I2C = 2;
        /// <summary>
        /// Control modes as the device reports them, in byte 21 of the tube block and byte 3 of
        /// control-mode replies; any other value is shown as analog, and button_analog_Click sends
        /// 1.
        /// </summary>
        private const byte CONTROL_SPI = 3;

        //Timer Variables
        byte timer1_is_running;
        /// <summary>
        /// 1 while timer1_datalog is running; only button_datalogging1_Click changes it after
        /// initialization.
        /// </summary>
        byte data_logging1_is_on;
        /// <summary>
        /// Zero means the beam is off. A nonzero value also counts monitor ticks: each timer_MonVI
        /// tick raises it by one until WAIT_TICKS. timer1_datalog_Tick logs live values only once
        /// it reaches that limit, so lines written right after switching on are marked OFF.
        /// </summary>
        byte tube1_is_on;

        //Function Variables
        private byte device_idx;
        /// <summary>
        /// Set from the device's control-mode reply and read when an Aardvark link is opened. With
        /// NONE, Open_Aardvark_Port1 matches neither branch and device_is stays unchanged.
        /// </summary>
        private byte control_type;
        /// <summary>
        /// Chooses the status reply layout that timer_MonVI_Tick requests and Process_Data1 reads.
        /// True means 19 bytes with a lockout byte at index 7. False means 11 bytes without it,
        /// with the temperature and state bytes one index lower. Complete_Initialization sets it
        /// true.
        /// </summary>
        private bool found_lockout;
        private bool check_lockout;
        /// <summary>
        /// True only during get_serial_numbers, so a USB timeout writes "No Code" into the serial
        /// box for that request alone.
        /// </summary>
        private bool check_serial_numbers;
        private bool check_multiple_devices;
        /// <summary>
        /// Armed by typing 's' in the serial box and used up by the next double-click there; any
        /// other key disarms it.
        /// </summary>
        private bool store_hook;
        /// <summary>
        /// Mirrors the device's override state from the TURN_ON_USB_OVERRIDE reply; the override
        /// button requests the opposite of this value.
        /// </summary>
        private bool usb_in_override;
        /// <summary>
        /// Largest diff values seen in status replies since the link was opened;
        /// Complete_Initialization resets both to zero.
        /// </summary>
        private UInt32 MaxUADiff;
        private UInt32 MaxKVDiff;
  

        private byte device_is;
        /// <summary>
        /// Firmware version from byte 11 of the tube block. Above 6, the USB shutdown delay becomes
        /// a 2-byte field in both request and reply. It starts at 0, so the tube block has to be
        /// read before the delay is queried.
        /// </summary>
        private byte version;
        private byte[] dataIn = new byte[BUFFER_SIZE];
        private byte[] dataOut = new byte[BUFFER_SIZE];
        /// <summary>
        /// Aardvark handle from aa_open, positive once open; passed to every Aardvark call and to
        /// aa_close.
        /// </summary>
        int handle;
        int bitrate;
        string output;
        /// <summary>
        /// All-zero bytes clocked out on SPI to read a reply. It holds 70, so an SPI reply length
        /// plus the 2 skipped bytes must fit in that.
        /// </summary>
        byte[] zerodata = new byte[70];
        /// <summary>
        /// Cycles requested by the user (0 to 255, where 0 means run until stopped), and the number
        /// of cycles completed so far.
        /// </summary>
        int TimerCycleCnt;
        int TimerCounter;
        /// <summary>
        /// Monitor ticks the beam must have been on before the log records live readings marked ON.
        /// </summary>
        byte WAIT_TICKS = 6;

        /// <summary>
        /// Bit mask of open links; DEVICE1 is the only bit used. While it is nonzero, the
        /// check_for_* methods report success without rescanning. Complete_Shutdown clears it so
        /// the next monitor tick searches again.
        /// </summary>
        UInt32 OpenDeviceBitCount = 0;
        UInt32 DEVICE1 = 1;
        double NewVolts;
        double NewAmps;
        double NewPower;
        /// <summary>
        /// Last raw setpoints sent. Process_Data1 compares the echoed value against them and
        /// colours the setpoint box red when the device reports something else.
        /// </summary>
        UInt16 wholeamps;
        UInt16 wholevolts;
        /// <summary>
        /// Snapshot of the monitor boxes taken when an on period ends; log lines written during the
        /// off period show these last on readings.
        /// </summary>
        string monitor_volts1;
        string monitor_amps1;
        string monitor_temp;
        /// <summary>
        /// Path of the current log file, chosen when logging starts and appended to on each log
        /// tick.
        /// </summary>
        string FILE_NAME1;
        /// <summary>
        /// Serial numbers last submitted for storing; reply handlers compare the device's numbers
        /// with them to confirm the write and lock the box again.
        /// </summary>
        UInt32 new_tube_serial_num;
        UInt32 new_power_supply_num;

        // user interface
        byte[] outgoing_packet1 = new byte[30];
        /// <summary>
        /// Reply buffer read by Process_Data1 in the same layout: [1] echoes the command and data
        /// starts at [3].
        /// </summary>
        byte[] incoming_packet1 = new byte[30];
        /// <summary>
        /// Filled by aa_find_devices_ext with the ports and unique IDs of up to numElem adapters.
        /// </summary>
        ushort[] ports = new ushort[16];
        uint[] uniqueIds = new uint[16];
        int numElem = 16;
        /// <summary>
        /// Set to 1 around each request made outside the monitor tick. The tick skips its poll
        /// while it is nonzero, so the two never use the packet buffers at once.
        /// </summary>
        int waitfordata1 = 0;
        /// <summary>
        /// port is the Aardvark index passed to aa_open. mode sets SPI polarity as mode &gt;&gt; 1
        /// and phase as mode &amp; 1, so 0 gives polarity 0 and phase 0.
        /// </summary>
        int port = 0;
        int mode = 0;

        // FTDI Objects
        FTDI.FT_DEVICE_INFO_NODE[] UltraLiteDeviceList = new FTDI.FT_DEVICE_INFO_NODE[8];
        FTDI myFtdiDevice1 = new FTDI();

        /// <summary>
        /// Status of the last FTDI call, shared by the open, write and close paths.
        /// </summary>
        FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
        UInt32 numBytesWritten = 0;



        public Form1()
        {
            // tell Form1 not to throw an exception caused by Thread2 trying to access a control thats on Thread1

            Control.CheckForIllegalCrossThreadCalls = false;


            InitializeComponent();


        }


        /// <summary>
        /// Titles the window with the deployed version when the app runs as a network deployment.
        /// Resets the link state to "nothing open" and starts the monitor timer, which then does
        /// all discovery, opening and polling. No link is opened here.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                Version thisVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                this.Text = String.Format("12 Watt Controller Vers: {0}.{1}.{2}.{3}", thisVersion.Major, thisVersion.Minor, thisVersion.Build, thisVersion.Revision);
            }
            else
                this.Text = "12 Watt Controller Vers: Not Published";

            store_hook = false;
            OpenDeviceBitCount = 0;
            device_idx = 0;
            device_is = NONE;
            control_type = NONE;
            check_multiple_devices = false;// default to only 1 device and 1 port on the Aardvark

            timer_MonVI.Start();
        }


        /// <summary>
        /// Returns whether a link is usable this tick. With no link kind remembered it tries USB
        /// first, then the Aardvark. Once a kind is known it rechecks only that kind and forgets it
        /// on failure (device_is = NONE), so the next tick searches both again.
        /// </summary>
        private bool check_for_devices(){
            bool retval = false;

            if (device_is == NONE)
            {
                if (check_for_USB_device())
                    retval = true;
                else if (check_for_aardvark_device())
                    retval = true;
            }
            else if (device_is == USB)
            {
                if (!check_for_USB_device()) device_is = NONE; else retval = true;
            }
            else
            {
                if (!check_for_aardvark_device()) device_is = NONE; else retval = true;
            }
            return retval;
        }


        /// <summary>
        /// Once a link is open (OpenDeviceBitCount nonzero), it returns true straight away without
        /// scanning; the loss of an open link then shows up only as a failed write in
        /// Serial_ByteOut1. Otherwise it scans the FTDI devices for the first entry with the fixed
        /// ID below and opens it by serial number.
        /// </summary>
        private bool check_for_USB_device()
        {
            UInt32 numofdevices = 0;

            ftStatus = myFtdiDevice1.GetNumberOfDevices(ref numofdevices);

            if (OpenDeviceBitCount != 0)
            {
                return (true);
            }
            else
            {
                if (numofdevices > 0 )
                {
                    // device_idx is a field, not a local: the loop leaves it on the matching
                    // entry, and Open_USB_Port1 reads that same entry.
                    for (device_idx = 0; device_idx < numofdevices; device_idx++)
                    {
                        if (OpenDeviceBitCount == 0)
                        {
                            ftStatus = myFtdiDevice1.GetDeviceList(UltraLiteDeviceList);
                        }

                        // Only devices reporting this exact ID are accepted; every other entry is
                        // passed over.
                        if (UltraLiteDeviceList[device_idx].ID == 0x277B07D1 && OpenDeviceBitCount == 0)
                        {
                            label_USBSerial.Text = "USB Serial: " + UltraLiteDeviceList[device_idx].SerialNumber.ToString();
                            // True is returned even if Open_USB_Port1 fails after showing its
                            // message. In that case device_is is still NONE, so Serial_ByteOut1
                            // sends nothing, and the next tick scans and tries to open again.
                            Open_USB_Port1();
                            return (true);
                        }
                        else if (UltraLiteDeviceList[device_idx].ID == 0x277B07D1 && OpenDeviceBitCount != 0)
                        {
                            return (true);
                        }
                    } // end of for
                }// end of numofdevices !=0
                else // numofdevices == 0
                {
                    // then cleanup any open ports if device was plugged in and taken away
                    if (OpenDeviceBitCount != 0)
                    {
                        Close_USB_Port1();
                    }
                }// end of else numofdevices == 0
                // Reached when no attached device matched the ID or none is attached.
                label_USBSerial.Text = "No Device!";
                return (false);
            }
        }


        /// <summary>
        /// uniqueIds[device_idx] is compared against the controller's ID. With several adapters
        /// attached, device_idx steps round on each call, so each adapter is tested in turn.
        /// </summary>
        private bool check_for_aardvark_device()
        {
            int numofdevices = 0;

            // generates an array contain the unique ID of the devices found
        
            numofdevices = TotalPhase.AardvarkApi.aa_find_devices_ext(numElem, ports, numElem, uniqueIds);

            // Same early return as the USB check: an open link counts as present whatever the scan
            // found.
            if (OpenDeviceBitCount != 0)
            {
                return (true);
            }
            else
            {
                if(numofdevices > 0)
                {
                    // With one adapter, device_idx is forced back to 0. With more, it keeps its
                    // value from the last call and advances at the end, so finding the right one
                    // can take several ticks. Example with 3 adapters and the match at index 2:
                    // successive ticks test 0, then 1, then 2.
                    if(numofdevices > 1) 
                    {
                        check_multiple_devices = true;
                    }
                    else
                    {
                        check_multiple_devices = false;
                        device_idx = 0;
                    }

                    // The adapter must report this exact unique ID.
                    if (uniqueIds[device_idx] == 2237979999 && OpenDeviceBitCount == 0)
                    {
                        label_USBSerial.Text = "I2C/SPI Serial: " + uniqueIds[device_idx].ToString();
                        // Open_Aardvark_Port1 opens only when control_type is I2C_MODE or
                        // SPI_MODE.
                        Open_Aardvark_Port1();
                        return (true);
                    }
                    else if (uniqueIds[device_idx] == 2237979999 && OpenDeviceBitCount != 0)
                    {
                        return (true);
                    }

                    if(check_multiple_devices) 
                    {
                       // Steps to the next adapter for the next tick, wrapping from the last back
                       // to 0.
                       device_idx += 1;
                       if (device_idx == numofdevices)
                        {
                            device_idx = 0;
                        }
                    }
                }// end of usb_devices != 0
                else // usb_devices == 0
                {
                   if (OpenDeviceBitCount != 0)
                   {
                        Close_Aardvark_Port1();
                   }
                }// end of else  usb_devices == 0

                label_USBSerial.Text = "No Device!";
                return (false);

            }
        }


        /// <summary>
        /// Opens by serial number and then applies 57600 baud, 8N1, the timeouts and no flow
        /// control, in that order. Each step runs only if the one before it succeeded. device_is
        /// is set only after every step passes, so a partial open closes the device again and
        /// leaves the form unconnected.
        /// </summary>
        private void Open_USB_Port1()
        {
            // Open port with the unique serial number
            ftStatus = myFtdiDevice1.OpenBySerialNumber(UltraLiteDeviceList[device_idx].SerialNumber.ToString());

            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                MessageBox.Show("Failed to open device (error " + ftStatus.ToString() + ")");
            }
            else
            {
                // Set up device data parameters
                // Set Baud rate to 57600
                ftStatus = myFtdiDevice1.SetBaudRate(57600);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    MessageBox.Show("Failed to set baud rate (error " + ftStatus.ToString() + ")");
                    myFtdiDevice1.Close();
                }
                else
                {
                    // Set data characteristics - Data bits, Stop bits, Parity
                    ftStatus = myFtdiDevice1.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        MessageBox.Show("Failed to set data characteristics (error " + ftStatus.ToString() + ")");
                        myFtdiDevice1.Close();
                    }
                    else
                    {
                        // Set read timeout to 5 seconds, write timeout to 1 second
                        ftStatus = myFtdiDevice1.SetTimeouts(5000, 1000);
                        if (ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            MessageBox.Show("Failed to set timeouts (error " + ftStatus.ToString() + ")");
                            myFtdiDevice1.Close();
                        }
                        else
                        {
                            // Set flow control - no flow control
                            ftStatus = myFtdiDevice1.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0, 0);
                            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                            {
                                MessageBox.Show("Failed to set flow control (error " + ftStatus.ToString() + ")");
                                myFtdiDevice1.Close();
                            }
                            else
                            {
                                // device_is is set before Complete_Initialization because that
                                // method's queries go through Serial_ByteOut1, which talks only to
                                // the link named by device_is.
                                device_is = USB;
                                Complete_Initialization();
                            }
                        }
                    }
                }
            }       
        }

        /// <summary>
        /// Opens the adapter on port and configures it for the bus in control_type. I2C enables
        /// both pull-ups and target power and sets the I2C clock. SPI turns target power off and
        /// sets the SPI clock. Both configure the SPI mode from mode. aa_open returns a positive
        /// handle on success; on zero or a negative code two messages are shown and device_is stays
        /// as it was.
        /// </summary>
        private void Open_Aardvark_Port1()
        {
            if (control_type == I2C_MODE)
            {
                //Open port on the aardvark device
                handle = TotalPhase.AardvarkApi.aa_open(port);

                if (handle <= 0)
                {
                    output = String.Format("Unable to open Aardvark device on port {0}", port);
                    MessageBox.Show(output, "", MessageBoxButtons.YesNo);
                    output = String.Format("error: {0}", TotalPhase.AardvarkApi.aa_status_string(handle));
                    MessageBox.Show(output, "", MessageBoxButtons.YesNo);
                }
                else
                {
                    TotalPhase.AardvarkApi.aa_configure(handle,
                        AardvarkConfig.AA_CONFIG_SPI_I2C);

                    TotalPhase.AardvarkApi.aa_i2c_pullup(handle, AardvarkApi.AA_I2C_PULLUP_BOTH);
                    TotalPhase.AardvarkApi.aa_target_power(handle, AardvarkApi.AA_TARGET_POWER_BOTH);

                    // Bitrate settings for spi
                    TotalPhase.AardvarkApi.aa_spi_configure(handle, (AardvarkSpiPolarity)(mode >> 1), (AardvarkSpiPhase)(mode & 1), AardvarkSpiBitorder.AA_SPI_BITORDER_MSB);

                    // Bitrate select
                    bitrate = TotalPhase.AardvarkApi.aa_i2c_bitrate(handle, I2C_BITRATE);
                    output = String.Format("Bitrate set to {0} kHz", bitrate);
                    // As with USB, device_is must name the adapter before Complete_Initialization
                    // sends its queries.
                    device_is = AARDVARK;
                    Complete_Initialization();
                }
            }
            else if (control_type == SPI_MODE)
            {
                //Open port on the aardvark device
                handle = TotalPhase.AardvarkApi.aa_open(port);

                if (handle <= 0)
                {
                    output = String.Format("Unable to open Aardvark device on port {0}", port);
                    MessageBox.Show(output, "", MessageBoxButtons.YesNo);
                    output = String.Format("error: {0}", TotalPhase.AardvarkApi.aa_status_string(handle));
                    MessageBox.Show(output, "", MessageBoxButtons.YesNo);
                }
                else
                {
                    TotalPhase.AardvarkApi.aa_configure(handle,
                        AardvarkConfig.AA_CONFIG_SPI_I2C);

                    TotalPhase.AardvarkApi.aa_target_power(handle, AardvarkApi.AA_TARGET_POWER_NONE);
                    // Bitrate settings for spi
                    TotalPhase.AardvarkApi.aa_spi_configure(handle, (AardvarkSpiPolarity)(mode >> 1), (AardvarkSpiPhase)(mode & 1), AardvarkSpiBitorder.AA_SPI_BITORDER_MSB);

                    // Bitrate select
                    bitrate = TotalPhase.AardvarkApi.aa_spi_bitrate(handle, SPI_BITRATE);
                    output = String.Format("Bitrate set to {0} kHz", bitrate);
                    device_is = AARDVARK;
                    Complete_Initialization();
                }
            }// end of spi
        }// end of Open_Aardvark


        /// <summary>
        /// Puts the form into the connected state. It zeroes and enables the setpoint controls,
        /// loads default periods (25 s on, 5 s off, 60 s log), marks the link open, then reads
        /// setpoints, tube data and the shutdown delay from the device. The order of the three
        /// reads matters: get_all_tube_data sets version, which get_usb_shutdown_timer_val uses to
        /// pick the reply length.
        /// </summary>
        private void Complete_Initialization()
        {
            tube1_is_on = 0;
            numericUpDown_SetKV.Text = "0.0";
            numericUpDown_SetKV.BackColor = Color.White;
            numericUpDown_SetUA.Text = "0.0";
            numericUpDown_SetUA.BackColor = Color.White;
            textBox_PowerVal.Text = "0.0";
            button_timerOnOff1.Enabled = true;
            textBox_TimerOff1.Enabled = true;
            textBox_TimerOn1.Enabled = true;
            button_SendI1.Enabled = true;
            button_SendV1.Enabled = true;
            numericUpDown_SetKV.Enabled = true;
            numericUpDown_SetUA.Enabled = true;
            // Box texts and timer intervals are set together so the timers start out matching what
            // the user sees.
            textBox_TimerOff1.Text = "5"; //set timer to 5 seconds
            textBox_TimerOn1.Text = "25"; //set timer to 25 seconds
            timer1_On.Interval = 25000;
            timer1_Off.Interval = 5000;
            timer1_is_running = 0;
            data_logging1_is_on = 0;
            textBox_writeinterval1.Text = "60";
            timer1_datalog.Interval = 60000;
            button_datalogging1.Enabled = true;
            OpenDeviceBitCount |= DEVICE1;
            // True selects the 19-byte status layout used by timer_MonVI_Tick and Process_Data1.
            found_lockout = true;
            check_lockout = false;
            button_LockOut.Enabled = true;
            check_serial_numbers = false;
            usb_in_override = false;
            get_set_points();
            get_all_tube_data();
            get_usb_shutdown_timer_val();
            MaxKVDiff = 0;
            MaxUADiff = 0;
        }

        /// <summary>
        /// Stops the cycle and log timers before closing so none fires against a closed device,
        /// resets the beam indicator, closes the FTDI handle, and returns the form to the
        /// disconnected state.
        /// </summary>
        private void Close_USB_Port1()
        {
            timer1_On.Stop();
            timer1_Off.Stop();
            timer1_datalog.Stop();


            if (tube1_is_on > 0)
            {
                button_XRaysOn1.BackColor = Color.LightGray;
                tube1_is_on = 0;
            }

            ftStatus = myFtdiDevice1.Close();

            Complete_Shutdown();
        }


        /// <summary>
        /// Same shutdown as the USB path, except the adapter handle is closed before the timers are
        /// stopped.
        /// </summary>
        private void Close_Aardvark_Port1()
        {
            TotalPhase.AardvarkApi.aa_close(handle);

            timer1_On.Stop();
            timer1_Off.Stop();
            timer1_datalog.Stop();

            if (tube1_is_on > 0)
            {
                button_XRaysOn1.BackColor = Color.LightGray;
                tube1_is_on = 0;
            }

            Complete_Shutdown();
        }

        /// <summary>
        /// Clears the open bit so the check_for_* methods scan again, and disables every control
        /// that would send a request. device_is is left alone; check_for_devices resets it when the
        /// next recheck fails.
        /// </summary>
        private void Complete_Shutdown()
        {
            OpenDeviceBitCount &= ~DEVICE1;

            device_idx = 0;

            button_XRaysOn1.Enabled = false;
            button_SendI1.Enabled = false;
            button_SendV1.Enabled = false;
            numericUpDown_SetKV.Enabled = false;
            numericUpDown_SetUA.Enabled = false;
            textBox_MonV.Text = "";
            textBox_MonI.Text = "";
            timer1_is_running = 0;
            button_timerOnOff1.Text = "Timer Off";
            button_timerOnOff1.BackColor = Color.Tan;
            button_timerOnOff1.Enabled = false;
            button_datalogging1.Enabled = false;
            button_datalogging1.BackColor = Color.Tan;
            button_datalogging1.Text = "Log Off";
            textBox_SerialNum.Text= "";
        }

        /// <summary>
        /// Switches the beam off first if the form's flag says it is on, then closes whichever link
        /// is open. Application.Exit runs whether or not the close succeeded.
        /// </summary>
        private void btnQuit_Click(object sender, EventArgs e)
        {
            // turn off beams and led since we are going to close USB port before timer get chance to turn it off itself
            if (tube1_is_on > 0)
            {
                // Built in its own 4-byte array rather than outgoing_packet1, and sent with a
                // 1-byte reply length.
                byte[] newdata = new byte[4];
                newdata[0] = 0x1B;
                newdata[1] = 0x5A;
                newdata[2] = 0x01; // one byte
                newdata[3] = 0; // turn it off
                Serial_ByteOut1(newdata, 4, 1);
                button_XRaysOn1.BackColor = Color.LightGray;
            }

            // Checks the open bit first so a link that was never opened, or was already shut down,
            // is not closed again.
            if (OpenDeviceBitCount != 0)
            {
                if (device_is == USB)
                {
                    ftStatus = myFtdiDevice1.Close();
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        MessageBox.Show("Failed to close the device (error " + ftStatus.ToString() + ")");
                    }
                }
                else if (device_is == AARDVARK)
                {
                    TotalPhase.AardvarkApi.aa_close(handle);
                }
            }// end of OpenDeviceBitCount !=0

            Application.Exit();
        }// end of form close

        /// <summary>
        /// Sends byte_cnt bytes of newdata, expects return_cnt reply bytes, and passes the reply to
        /// Process_Data1. Over USB it writes, polls the receive queue every 10 ms until return_cnt
        /// bytes wait or about 100 polls pass, and reads everything queued. Over I2C it writes,
        /// waits 25 ms and reads. Over SPI it writes, waits 5 ms, then clocks out zeros to read. A
        /// failed write closes the link; with device_is NONE nothing is sent.
        /// </summary>
        private void Serial_ByteOut1(byte[] newdata, ushort byte_cnt, ushort return_cnt)
        {
            int retval;

            if (device_is == USB)
            {
                ftStatus = myFtdiDevice1.Write(newdata, byte_cnt, ref numBytesWritten);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    // serial port did something wrong so shut everything down in the device and the guy
                    timer1_datalog.Stop();
                    timer1_Off.Stop();
                    timer1_On.Stop();
                    OpenDeviceBitCount &= ~DEVICE1;
                    // The close stops the timers and clears the open bit; the next monitor tick
                    // rescans and reopens the device if it is still attached.
                    Close_USB_Port1();
                }
                else // write succeeded
                {
                    uint ReceiveQueue = 0;
                    uint CommTimeout = 0;

                    do
                    {
                        ftStatus = myFtdiDevice1.GetRxBytesAvailable(ref ReceiveQueue);

                        // If the queue cannot be read, the request is abandoned without processing
                        // and without closing the link.
                        if (ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            // Unable to access receive queue
                            return;
                        }

                        // Sleep for a bit
                        System.Threading.Thread.Sleep(10);

                        // 100 polls with a 10 ms sleep each give roughly a one-second wait. The 5
                        // s read timeout set at open applies only to the Read call below.
                        CommTimeout++;
                        // Timeout after we have waited a while
                        if (CommTimeout > 100)
                        {
                            break;
                        }
                    } while (ReceiveQueue < return_cnt);

                    // Reads exactly what is queued into the 30-byte incoming_packet1; after a
                    // timeout this may be fewer than return_cnt bytes.
                    UInt32 numBytesRead = 0;
                    //Read out the data from FT2232H receive buffer
                    ftStatus = myFtdiDevice1.Read(incoming_packet1, ReceiveQueue, ref numBytesRead);
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        // Unable to read
                        return;
                    }

                    // After a timeout the partial bytes have been read and are discarded;
                    // Process_Data1 is not called.
                    if(CommTimeout > 100)
                    {
                        if(check_serial_numbers)
                            textBox_SerialNum.Text = "No Code";
                        return;
                    }

                    Process_Data1();
                }// end of write succeeded
            }
            else if (device_is == AARDVARK)
            {
                if (control_type == I2C_MODE)
                {
                    // aa_i2c_write returns the number of bytes written, or a negative status on
                    // failure.
                    retval = TotalPhase.AardvarkApi.aa_i2c_write(handle, HARDWARE_ADD, AardvarkI2cFlags.AA_I2C_NO_FLAGS, byte_cnt, newdata);
                    if (retval < 0)
                    {
                        // serial port did something wrong so shut everything down in the device and the guy
                        timer1_datalog.Stop();
                        timer1_Off.Stop();
                        timer1_On.Stop();
                        OpenDeviceBitCount &= ~DEVICE1;

                        Close_Aardvark_Port1();

                        output = String.Format("error: {0}", TotalPhase.AardvarkApi.aa_status_string(retval));
                        MessageBox.Show(output);
                    }
                    else // write succeeded
                    {
                        // A short or empty write is reported, but the read below still runs.
                        if (retval == 0)
                        {
                            output = String.Format("error: no bytes written. Are you sure you have the right slave address?");
                            MessageBox.Show(output);
                        }
                        else if (retval != byte_cnt)
                        {
                            output = String.Format("error: only a partial number of bytes written({0}) instead of full ({1})", retval, byte_cnt);
                            MessageBox.Show(output);
                        }

                        // 25 ms pause between the I2C write and the read of the reply.
                        Thread.Sleep(25);

                        retval = TotalPhase.AardvarkApi.aa_i2c_read(handle, HARDWARE_ADD, AardvarkI2cFlags.AA_I2C_NO_FLAGS, return_cnt, dataIn);
                        if (retval < 0)
                        {
                            output = String.Format("error: {0}", TotalPhase.AardvarkApi.aa_status_string(retval));
                            MessageBox.Show(output);
                        }
                        else
                        {
                            if (retval == 0)
                            {
                                output = String.Format("error: no bytes written. Are you sure you have the right slave address?");
                                MessageBox.Show(output);
                            }
                            else if (retval != return_cnt)
                            {
                                output = String.Format("error: only a partial number of bytes written({0}) instead of full ({1})", retval, return_cnt);
                                MessageBox.Show(output);
                            }
                            // Copies return_cnt bytes from dataIn so the reply sits at index 0, as
                            // a USB reply does.
                            Array.Copy(dataIn, 0, incoming_packet1, 0, return_cnt);
                            Process_Data1();
                        }
                    }// end of write succeeded
                }// end of total_phase
                else if (control_type == SPI_MODE)
                {
                    // SPI is full duplex, so writing the request also clocks bytes into dataIn;
                    // the reply itself is fetched by the second transfer below.
                    retval = TotalPhase.AardvarkApi.aa_spi_write(handle, byte_cnt, newdata, byte_cnt, dataIn);
                    if (retval < 0)
                    {
                        // serial port did something wrong so shut everything down in the device and the guy
                        timer1_datalog.Stop();
                        timer1_Off.Stop();
                        timer1_On.Stop();
                        OpenDeviceBitCount &= ~DEVICE1;

                        Close_Aardvark_Port1();

                        output = String.Format("error: {0}", TotalPhase.AardvarkApi.aa_status_string(retval));
                        MessageBox.Show(output);
                    }
                    else // write succeeded
                    {
                        Thread.Sleep(5);
                        // The reply transfer is two bytes longer and the first two received bytes
                        // are skipped. For a 4-byte reply, 6 bytes are clocked and dataIn[2..5]
                        // land in incoming_packet1[0..3].
                        return_cnt += 2;
                        TotalPhase.AardvarkApi.aa_spi_write(handle, return_cnt, zerodata, return_cnt, dataIn);
                        Array.Copy(dataIn, 2, incoming_packet1, 0, return_cnt-2);
                        Process_Data1();
                    }// end of write succeeded
                }// end of spi
            } // end of Aardvark Device
            else
                return_cnt = 0;
        }// end of Serial_ByteOut1()

        /// <summary>
        /// Decodes the reply in incoming_packet1 by the command echoed at index 1. It writes the
        /// results into the controls and into some state fields (control_type, usb_in_override,
        /// version and the diff maxima). Unknown codes are ignored. Multi-byte values are
        /// little-endian, with index 3 as the low byte.
        /// </summary>
        private void Process_Data1()
        {
            double dispval;
            UInt32 temp1, temp2, temp3;
            byte month, address, count, data;
            string output;


            switch (incoming_packet1[1])
            {
                case SET_KV1:
                    // Raw value from byte 4 (high) and byte 3 (low). For example, 0x66 and 0x66
                    // give 26214, shown as 26214 / 13107.2 × 15 ≈ 30.0 kV.
                    temp1 = incoming_packet1[4];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[3];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= KV_SCALE;

                    // A mismatch with the raw value last sent means the device holds a different
                    // setpoint: its value is shown in red and the power box is recomputed. A match
                    // turns the box white.
                    if(wholevolts != temp1)  // if we are out of sync with the number used to set
                    {
                        numericUpDown_SetKV.Text = dispval.ToString("0.0");
                        numericUpDown_SetKV.BackColor = Color.Red;

                        NewAmps = Convert.ToDouble(numericUpDown_SetUA.Text);
                        NewVolts = Convert.ToDouble(numericUpDown_SetKV.Text);
                        // Power in watts is kV × uA / 1000, so 30 kV at 500 uA shows 15.0.
                        NewPower = NewVolts * NewAmps / 1000;
                        textBox_PowerVal.Text = NewPower.ToString("0.0");
                    }
                    else if (wholevolts == temp1)
                    {
                        numericUpDown_SetKV.BackColor = Color.White;
                    }
                    break;
                case SET_UA1:
                    // Same decode and echo check as for kV, using UA_SCALE and wholeamps; raw
                    // 26214 shows about 500.0 uA.
                    temp1 = incoming_packet1[4];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[3];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= UA_SCALE;

                    if(wholeamps != temp1)  // if we are out of sync with the number used to set
                    {
                        numericUpDown_SetUA.Text = dispval.ToString("0.0");
                        numericUpDown_SetUA.BackColor = Color.Red;

                        NewAmps = Convert.ToDouble(numericUpDown_SetUA.Text);
                        NewVolts = Convert.ToDouble(numericUpDown_SetKV.Text);
                        NewPower = NewVolts * NewAmps / 1000;
                        textBox_PowerVal.Text = NewPower.ToString("0.0");
                    }
                    else if (wholeamps == temp1)
                    {
                        numericUpDown_SetUA.BackColor = Color.White;
                    }
                    break;
                 case XRAY_EN1:
                    // Byte 3 is 1 when the device reports the beam enabled, and the button turns
                    // red; any other value greys it.
                    if (incoming_packet1[3] == 1)
                    {
                        button_XRaysOn1.BackColor = Color.Red;
                    }
                    else
                    {
                        button_XRaysOn1.BackColor = Color.LightGray;
                    }
                    // DoEvents lets the colour change paint while the caller is still inside its
                    // handler. It also runs queued events, which is why callers set waitfordata1
                    // and the monitor tick stops its own timer.
                    Application.DoEvents();
                    break;

                 // Reply to get_set_points: raw kV at bytes 3–4, raw uA at 5–6 and beam state at
                 // 7. Both boxes are overwritten with the device's values and shown white.
                 case GET_ALL_SET_POINTS_HI:
                    temp1 = incoming_packet1[4];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[3];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= KV_SCALE;
                    numericUpDown_SetKV.Text = dispval.ToString("0.0");
                    numericUpDown_SetKV.BackColor = Color.White;

                    temp1 = incoming_packet1[6];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[5];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= UA_SCALE;
                    numericUpDown_SetUA.Text = dispval.ToString("0.0");
                    numericUpDown_SetUA.BackColor = Color.White;

                    if (incoming_packet1[7] == 1)
                    {
                        button_XRaysOn1.BackColor = Color.Red;
                    }
                    else
                    {
                        button_XRaysOn1.BackColor = Color.LightGray;
                    }
                    Application.DoEvents();

                    break;

                 // Status poll reply. Monitor kV and uA sit at bytes 3–4 and 5–6, and the next
                 // fields depend on found_lockout. With it, lockout is at 7, temperature at 8–9
                 // and the kV and uA states at 10 and 11; without it, each of these sits one index
                 // lower. Diffs at 12–13 and 14–15 and a 24-bit event index at 16–18 are read from
                 // the same positions in both layouts.
                 case GET_ALL_GOOD_TO_GO_HI:
                    temp1 = incoming_packet1[4];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[3];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= KV_SCALE;
                    textBox_MonV.Text = dispval.ToString("0.0");

                    temp1 = incoming_packet1[6];
                    temp1 <<= 8;
                    temp1 += incoming_packet1[5];
                    dispval = Convert.ToDouble(temp1);
                    dispval /= ADC_SCALE;
                    dispval *= UA_SCALE;
                    textBox_MonI.Text = dispval.ToString("0.0");

                    if (!found_lockout)
                    {
                        button_LockOut.BackColor = Color.Tan;
                        button_LockOut.Enabled = false;
                    }
                    else
                    {
                        // A nonzero lockout byte clears the beam flag, greys the XRay button and
                        // disables it, so the beam cannot be switched on from that button while
                        // locked; a zero byte enables the button again.
                        temp1 = incoming_packet1[7];
                        if (temp1 != 0)
                        {
                            button_LockOut.BackColor = Color.Red;
                            tube1_is_on = 0;
                            button_XRaysOn1.BackColor = Color.LightGray;
                            button_XRaysOn1.Text = "XRay Enable";
                            button_XRaysOn1.Enabled = false;
                        }
                        else
                        {
                            button_LockOut.BackColor = Color.Tan;
                            button_XRaysOn1.Enabled = true;
                        }
                    }


                    if (!found_lockout)
                    {
                        temp1 = incoming_packet1[8];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[7];
                    }
                    else
                    {
                        temp1 = incoming_packet1[9];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[8];
                    }

                    // Example: raw temperature 178 gives (178 − 98.3) / 3.19 ≈ 25.0.
                    dispval = Convert.ToDouble(temp1);
                    dispval -= AD590_C_BIAS;
                    dispval /= AD590_MULTIPLIER;
                    textBox_Temp.Text = dispval.ToString("0.0");

                    if (!found_lockout)
                    {
                        if (incoming_packet1[9] == 0)
                        {
                            label_KVState.Text = "KV OFF";
                        }
                        else
                        {
                            label_KVState.Text = "KV ON";
                        }
                        if (incoming_packet1[10] == 0)
                        {
                            label_UAState.Text = "UA OFF";
                        }
                        else
                        {
                            label_UAState.Text = "UA ON";
                        }
                    }
                    else
                    {
                        if (incoming_packet1[10] == 0)
                        {
                            label_KVState.Text = "KV OFF";
                        }
                        else
                        {
                            label_KVState.Text = "KV ON";
                        }
                        if (incoming_packet1[11] == 0)
                        {
                            label_UAState.Text = "UA OFF";
                        }
                        else
                        {
                            label_UAState.Text = "UA ON";
                        }
                    }
 
                    // Each raw diff updates its running maximum since connection; both boxes show
                    // raw numbers, not scaled values.
                    temp2 = incoming_packet1[13];
                    temp2 <<= 8;
                    temp2 += incoming_packet1[12];

                    if (temp2 > MaxKVDiff)
                    {
                        MaxKVDiff = temp2;
                    }
                    textBox_MaxKVDiff.Text = MaxKVDiff.ToString();
                    dispval = Convert.ToDouble(temp2);
                    textBox_KVAvg.Text = dispval.ToString("0.0");

                    temp2 = incoming_packet1[15];
                    temp2 <<= 8;
                    temp2 += incoming_packet1[14];

                    if (temp2 > MaxUADiff)
                    {
                        MaxUADiff = temp2;
                    }
                    textBox_MaxUADiff.Text = MaxUADiff.ToString();
                    dispval = Convert.ToDouble(temp2);
                    textBox_UAAvg.Text = dispval.ToString("0.0");

                    // 24-bit index from bytes 16 (low), 17 and 18; bytes 0x10, 0x27, 0x00 give
                    // 10000.
                    temp2 = incoming_packet1[18];
                    temp2 <<= 8;
                    temp2 += incoming_packet1[17];
                    temp2 <<= 8;
                    temp2 += incoming_packet1[16];
                    textBox_EventIdx.Text = temp2.ToString();

                    Application.DoEvents();

                    break;

                 // Tube block reply, shared by the read (HI and RR) and the write (RR). Byte 3
                 // equal to 'A' marks the block as programmed and gates the date and serial-number
                 // fields. Bytes 10–14 are revision numbers, with byte 11 also stored as version.
                 // Byte 21 is the control mode and byte 22 the pull-up mode.
                 case GET_ALL_TUBE_DATA_HI:
                 case GET_ALL_TUBE_DATA_RR:
                    if (incoming_packet1[3] == 'A')
                    {
                        label_EEPROM_Programmed.Text = "EEPROM Programmed YES!";
                    }
                    else
                    {
                        label_EEPROM_Programmed.Text = "EEPROM Programmed NO!";
                    }

                    // The part number text depends only on byte 4 being 1.
                    if(incoming_packet1[4] == 1)
                    {
                        textBox_TubePartNumber.Text = "TUB00130";
                    }
                    else
                    {
                        textBox_TubePartNumber.Text = "???";
                    }

                    if (incoming_packet1[3] == 'A')
                    {
                        // The date is shown as bytes 5/6/7 in that order, so bytes 1, 2 and 3
                        // display as 1/2/3.
                        output = String.Format("{0}/{1}/{2}", incoming_packet1[5], incoming_packet1[6], incoming_packet1[7]);
                        textBox_TubeManuDate.Text = output;
                    }
                    else
                    {
                        textBox_TubeManuDate.Text = "????";
                    }
                    textBox_TubeTargetType.Text = incoming_packet1[8].ToString();
                    // 255 marks an unset thickness; any other byte is multiplied by 10, so 12
                    // shows 120.
                    if (incoming_packet1[9] != 255)
                    {
                        output = String.Format("{0}", 10 * incoming_packet1[9]);
                        textBox_TubeThickness.Text = output;
                    }
                    else
                    {
                        textBox_TubeThickness.Text = "???";
                    }
                    textBox_HardWareRev.Text = incoming_packet1[10].ToString();
                    textBox_FirmWareRev.Text = incoming_packet1[11].ToString();
                    label_FWVers.Text = "FW Vers: " + incoming_packet1[11].ToString();
                    // Stored for the USB shutdown delay logic, which chooses one-byte or two-byte
                    // values based on it.
                    version = incoming_packet1[11];
                    textBox_BootLoadRev.Text = incoming_packet1[12].ToString();
                    textBox_I2CRev.Text = incoming_packet1[13].ToString();
                    textBox_SPIRev.Text = incoming_packet1[14].ToString();

                    // An unprogrammed block unlocks the serial box and enables Store so numbers
                    // can be entered.
                    if (incoming_packet1[3] != 'A')
                    {
                        textBox_SerialNum.Text = "No Serial #'s";
                        textBox_SerialNum.ReadOnly = false;
                        button_SerialNumStore.Enabled = true;
                    }
                    else
                    {
                        // The tube serial is 24-bit from bytes 15–17 and the supply serial 24-bit
                        // from 18–20. Each is padded to at least five digits, so 42 and 7 show as
                        // "00042-00007".
                        temp1 = 0;
                        temp1 += incoming_packet1[17];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[16];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[15];

                        temp2 = 0;
                        temp2 += incoming_packet1[20];
                        temp2 <<= 8;
                        temp2 += incoming_packet1[19];
                        temp2 <<= 8;
                        temp2 += incoming_packet1[18];

                        textBox_SerialNum.Text = temp1.ToString("00000") + "-" + temp2.ToString("00000");
                        // Only an RR reply whose numbers match those last submitted locks the box
                        // again and restores the Store button; other replies leave the edit state
                        // as it was.
                        if (incoming_packet1[1] == GET_ALL_TUBE_DATA_RR)
                            if (temp1 == new_tube_serial_num && temp2 == new_power_supply_num)
                            {
                                button_SerialNumStore.BackColor = Color.Tan;
                                textBox_SerialNum.ReadOnly = true;
                                button_SerialNumStore.Enabled = false;
                            }
                    } // end of else

                    textBox_ControlType.Text = incoming_packet1[21].ToString();
                    // Same button colouring as the control-mode reply, but control_type is not
                    // changed here.
                    if (incoming_packet1[21] == CONTROL_I2C)
                    {
                        button_i2c.BackColor = Color.LightGreen;
                        button_analog.BackColor = Color.Tan;
                        button_spi.BackColor = Color.Tan;
                    }
                    else if (incoming_packet1[21] == CONTROL_SPI)
                    {
                        button_spi.BackColor = Color.LightGreen;
                        button_analog.BackColor = Color.Tan;
                        button_i2c.BackColor = Color.Tan;
                    }
                    else
                    {
                        button_analog.BackColor = Color.LightGreen;
                        button_i2c.BackColor = Color.Tan;
                        button_spi.BackColor = Color.Tan;
                    }
                    Application.DoEvents();

                    textBox_PullUpMode.Text = incoming_packet1[22].ToString();

                    break;

                 case GET_FW_VERSION:
                    // Splits bytes 4 and 3 into nibbles; the window title is then rebuilt from the
                    // deployment version, as in Form1_Load.
                    temp1 = (byte)(incoming_packet1[4] >> 4);
                    temp2 = (byte)(incoming_packet1[4] & 0x0F);
                    temp3 = (byte)(incoming_packet1[3] >> 4);
                    month = (byte)(incoming_packet1[3] & 0x0F);

                    if (ApplicationDeployment.IsNetworkDeployed)
                    {
                        Version thisVersion = ApplicationDeployment.CurrentDeployment.CurrentVersion;
                        this.Text = String.Format("12 Watt Controller Vers: {0}.{1}.{2}.{3}", thisVersion.Major, thisVersion.Minor, thisVersion.Build, thisVersion.Revision);
                    }
                    else
                        this.Text = "12 Watt Controller Vers: Not Published";

                    break;
                  // Reply to get_serial_numbers. Byte 3 equal to 1 means none are stored, and the
                  // box is unlocked. Otherwise both numbers are 32-bit, at bytes 4–7 and 8–11,
                  // unlike the 24-bit fields in the tube block.
                  case GET_TUBE_SERIAL_NUMBERS:
                    if(incoming_packet1[3] == 1)
                    {
                        textBox_SerialNum.Text = "No Serial #'s";
                        textBox_SerialNum.ReadOnly = false;
                        button_SerialNumStore.Enabled = true;
                    }
                    else
                    {
                        temp1 = 0;
                        temp1 += incoming_packet1[7];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[6];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[5];
                        temp1 <<= 8;
                        temp1 += incoming_packet1[4];

                        temp2 = 0;
                        temp2 += incoming_packet1[11];
                        temp2 <<= 8;
                        temp2 += incoming_packet1[10];
                        temp2 <<= 8;
                        temp2 += incoming_packet1[9];
                        temp2 <<= 8;
                        temp2 += incoming_packet1[8];

                        textBox_SerialNum.Text = temp1.ToString("00000") + "-" + temp2.ToString("00000");
                        if(temp1 == new_tube_serial_num && temp2 == new_power_supply_num)
                        {
                            button_SerialNumStore.BackColor = Color.Tan;
                            textBox_SerialNum.ReadOnly = true;
                            button_SerialNumStore.Enabled = false;
                        }
                    }// end of else
                    break;
                // Same layout as the serial-number read, but the numbers are only displayed and
                // the box is not locked again.
                case STORE_TUBE_SERIAL_NUMBERS:
                   if (incoming_packet1[3] == 1)
                   {
                       textBox_SerialNum.Text = "No Serial #'s";
                       textBox_SerialNum.ReadOnly = false;
                       button_SerialNumStore.Enabled = true;
                   }
                   else
                   {
                       temp1 = 0;
                       temp1 += incoming_packet1[7];
                       temp1 <<= 8;
                       temp1 += incoming_packet1[6];
                       temp1 <<= 8;
                       temp1 += incoming_packet1[5];
                       temp1 <<= 8;
                       temp1 += incoming_packet1[4];

                       temp2 = 0;
                       temp2 += incoming_packet1[11];
                       temp2 <<= 8;
                       temp2 += incoming_packet1[10];
                       temp2 <<= 8;
                       temp2 += incoming_packet1[9];
                       temp2 <<= 8;
                       temp2 += incoming_packet1[8];

                       textBox_SerialNum.Text = temp1.ToString("00000") + "-" + temp2.ToString("00000");
                   }// end of else
                    break;

                 // Sets control_type, which picks the bus the next time an Aardvark link is
                 // opened; a link that is already open keeps its bus.
                 case SET_CONTROL_MODE:
                 case GET_CONTROL_MODE:
                    textBox_ControlType.Text = incoming_packet1[3].ToString();
                    if (incoming_packet1[3] == CONTROL_I2C)
                    {
                        button_i2c.BackColor = Color.LightGreen;
                        button_analog.BackColor = Color.Tan;
                        button_spi.BackColor = Color.Tan;
                        control_type = I2C_MODE;
                    }
                    else if (incoming_packet1[3] == CONTROL_SPI)
                    {
                        button_spi.BackColor = Color.LightGreen;
                        button_analog.BackColor = Color.Tan;
                        button_i2c.BackColor = Color.Tan;
                        control_type = SPI_MODE;
                    }
                    else
                    {
                        button_analog.BackColor = Color.LightGreen;
                        button_i2c.BackColor = Color.Tan;
                        button_spi.BackColor = Color.Tan;
                        control_type = NONE;
                    }
                    Application.DoEvents();
                    break;
                    case GET_USB_SHUTDOWN_TIMER:
                    case SET_USB_SHUTDOWN_TIMER:
                        // Firmware above 6 sends the delay as two bytes, 3 low and 4 high, so 0x2C
                        // and 0x01 give 300. Older firmware sends only byte 3.
                        if (version > 6)
                        {
                            temp1 = incoming_packet1[4];
                            temp1 <<= 8;
                            temp1 += incoming_packet1[3];
                        }
                        else
                        {
                            temp1 = incoming_packet1[3];
                        }
                    textBox_USBShutDownTime.Text = temp1.ToString();
                    Application.DoEvents();
                    break;
                // Byte 3 equal to 1 means the override is on; the flag decides what the next
                // button press requests.
                case TURN_ON_USB_OVERRIDE:
                    if (incoming_packet1[3] == 1)
                    {
                        usb_in_override = true;
                        button_USBOverride.BackColor = Color.Red;
                    }
                    else
                    {
                        usb_in_override = false;
                        button_USBOverride.BackColor = Color.LightGray;
                    }
                    break;

                 // Single-byte internal EEPROM replies: address at 3, count at 4 and data at 5,
                 // each shown as two hex digits, so 31 shows "1F".
                 case INT_EE_READ:
                 case INT_EE_WRITE:
                    address = incoming_packet1[3];
                    count = incoming_packet1[4];
                    data = incoming_packet1[5];
                    output = String.Format("{0,2:X2}", address);
                    textBox_EEAddress.Text = output;
                    output = String.Format("{0,2:X2}", data);
                    textBox_EEData.Text = output;
                    break;

                 // 16-byte internal read: address at 3 and data at 5–20, appended as one hex line.
                 // The block at 0x40 also holds limits: a 16-bit kV at offset +4/+5 (bytes 9–10),
                 // a 16-bit uA at +8/+9 (bytes 13–14) and a 32-bit power at +10 to +13 (bytes
                 // 15–18).
                 case INT_EE_READ16:
                    address = incoming_packet1[3];
                    count = incoming_packet1[4];
                    output = String.Format("{0,2:X2}", address);
                    textBox_EEAddress.Text = output;
                    output = String.Format("{0,3:X2} {1,2:X2} {2,2:X2} {3,2:X2} {4,2:X2} {5,2:X2} {6,2:X2} {7,2:X2} {8,2:X2} {9,2:X2} {10,2:X2} {11,2:X2} {12,2:X2} {13,2:X2} {14,2:X2} {15,2:X2} {16,2:X2}\n",
                                          incoming_packet1[3], incoming_packet1[5], incoming_packet1[6], incoming_packet1[7], incoming_packet1[8], incoming_packet1[9],
                                          incoming_packet1[10], incoming_packet1[11], incoming_packet1[12], incoming_packet1[13], incoming_packet1[14], incoming_packet1[15],
                                          incoming_packet1[16], incoming_packet1[17], incoming_packet1[18], incoming_packet1[19], incoming_packet1[20]);
                    textBox_IntEEData.AppendText(output);
                    if(address == 0x40) // max 
                    {
                        UInt16 max_kv;
                        max_kv = incoming_packet1[10];
                        max_kv <<= 8;
                        max_kv += incoming_packet1[9];
                        // Example: raw 0xCCCC = 52428 gives 52428 / 13107.2 × 15 ≈ 60.00 kV.
                        textBox_MAXKV.Text = max_kv.ToString("X4");
                        dispval = max_kv;
                        dispval /= ADC_SCALE;
                        dispval *= KV_SCALE;
                        textBox_MAXKVScaled.Text = dispval.ToString("0.00");

 
                        UInt16 max_ua;
                        max_ua = incoming_packet1[14];
                        max_ua <<= 8;
                        max_ua += incoming_packet1[13];
                        textBox_MAXUA.Text = max_ua.ToString("X4");
                        dispval = max_ua;
                        dispval /= ADC_SCALE;
                        dispval *= UA_SCALE;
                        textBox_MAXUAScaled.Text = dispval.ToString("0.00");

                        int max_power;
                        max_power = incoming_packet1[18];
                        max_power <<= 8;
                        max_power += incoming_packet1[17];
                        max_power <<= 8;
                        max_power += incoming_packet1[16];
                        max_power <<= 8;
                        max_power += incoming_packet1[15];
                        // Scaled as raw × 15 × 250 / 1000 / 13107.2 / 13107.2. Raw 0x0A000000
                        // (167772160) gives 629145600 / 13107.2 = 48000, then / 13107.2 ≈ 3.66 W.
                        textBox_MAXPOWER.Text = max_power.ToString("X8");
                        dispval = max_power;
                        dispval *= KV_SCALE;
                        dispval *= UA_SCALE;
                        dispval /= 1000;
                        dispval /= ADC_SCALE;
                        dispval /= ADC_SCALE;
                        textBox_MAXPOWERScaled.Text = dispval.ToString("0.00");

                    }
                    break;

                 // External replies carry a 24-bit address at bytes 3–5 and the count at 6, so the
                 // data starts at byte 7, two places later than in the internal case.
                 case EXT_EE_READ16:
                 case EXT_ID_READ16:
                    temp3 = 0;
                    temp3 += incoming_packet1[5];
                    temp3 <<= 8;
                    temp3 += incoming_packet1[4];
                    temp3 <<= 8;
                    temp3 += incoming_packet1[3];
                    count = incoming_packet1[6];
                    output = String.Format("{0,2:X2}", temp3);
                    textBox_EEAddress.Text = output;
                    output = String.Format("{0,6:X2} {1,2:X2} {2,2:X2} {3,2:X2} {4,2:X2} {5,2:X2} {6,2:X2} {7,2:X2} {8,2:X2} {9,2:X2} {10,2:X2} {11,2:X2} {12,2:X2} {13,2:X2} {14,2:X2} {15,2:X2} {16,2:X2}\n",
                                          temp3, incoming_packet1[7], incoming_packet1[8], incoming_packet1[9], incoming_packet1[10], incoming_packet1[11],
                                          incoming_packet1[12], incoming_packet1[13], incoming_packet1[14], incoming_packet1[15], incoming_packet1[16], incoming_packet1[17],
                                          incoming_packet1[18], incoming_packet1[19], incoming_packet1[20], incoming_packet1[21], incoming_packet1[22]);
                    textBox_IntEEData.AppendText(output);
                    break;

                 // Single-byte external and ID replies: 24-bit address at 3–5, count at 6 and data
                 // at 7.
                 case EXT_EE_READ:
                 case EXT_EE_WRITE:
                 case EXT_ID_READ:
                 case EXT_ID_WRITE:
                     temp3 = 0; 
                     temp3 += incoming_packet1[5];
                     temp3 <<= 8;
                     temp3 += incoming_packet1[4];
                     temp3 <<= 8;
                     temp3 += incoming_packet1[3];
                     count = incoming_packet1[6];
                     data = incoming_packet1[7];
                     output = String.Format("{0,2:X2}", temp3);
                     textBox_EEAddress.Text = output;
                     output = String.Format("{0,2:X2}", data);
                     textBox_EEData.Text = output;
                     break;
                 default:
                    break;
            }// end of switch
        }// end of Process_Data1



        // this timer continuously gets the monitored values
        private void timer_MonVI_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the tick runs and restarted on both exit paths. A slow
            // exchange, up to about a second over USB, or a DoEvents inside Process_Data1,
            // therefore cannot start another tick on top of this one.
            timer_MonVI.Stop();

            // Discovery and opening happen inside this check; if it fails, the timer is simply
            // rearmed to try again next tick.
            if (!check_for_devices())
            {
                timer_MonVI.Start();
                return;
            }

            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_ALL_GOOD_TO_GO_HI;
            outgoing_packet1[2] = 00;

            // The reply length requested must match the layout Process_Data1 will read: 19 bytes
            // with the lockout byte, 11 without it.
            if (found_lockout)
            {
                // Skipped while a handler has an exchange in progress and DoEvents has let this
                // tick run in the middle of it.
                if (waitfordata1 == 0)
                {
                    check_lockout = true;
                    Serial_ByteOut1(outgoing_packet1, 3, 19);
                }
            }
            else
            {
                if (waitfordata1 == 0)
                {
                    check_lockout = true;
                    Serial_ByteOut1(outgoing_packet1, 3, 11);
                }
            }

            // Counts ticks since the beam was switched on and stops at WAIT_TICKS; at the
            // designer's 500 ms interval, five ticks pass before logging treats the beam as on.
            if (tube1_is_on != 0 && tube1_is_on < WAIT_TICKS)
            {
                tube1_is_on += 1;
            }
            timer_MonVI.Start();
        }

        /// <summary>
        /// Requests the stored serial numbers with a 12-byte reply; check_serial_numbers is raised
        /// for this call only, so a timeout shows "No Code".
        /// </summary>
        private void get_serial_numbers()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_TUBE_SERIAL_NUMBERS;
            outgoing_packet1[2] = 00;
            check_serial_numbers = true;

            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 12);
            waitfordata1 = 0;
            check_serial_numbers = false;
        }

        /// <summary>
        /// Expects a 5-byte reply, header plus two payload bytes.
        /// </summary>
        private void get_fw_version()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_FW_VERSION;
            outgoing_packet1[2] = 00;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 5);
            waitfordata1 = 0;
        }

        /// <summary>
        /// Expects an 8-byte reply: raw kV, raw uA and beam state.
        /// </summary>
        private void get_set_points()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_ALL_SET_POINTS_HI;
            outgoing_packet1[2] = 00;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 8);
            waitfordata1 = 0;

        }

        /// <summary>
        /// Expects the full 23-byte tube block, which sets version along with the revision and
        /// serial fields.
        /// </summary>
        private void get_all_tube_data()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_ALL_TUBE_DATA_HI;
            outgoing_packet1[2] = 00;

            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 23);
            waitfordata1 = 0;
        }

        /// <summary>
        /// Expects a 4-byte reply whose single payload byte is the control mode.
        /// </summary>
        private void get_tc_mode()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_CONTROL_MODE;
            outgoing_packet1[2] = 00;

            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 4);
            waitfordata1 = 0;
        }

        /// <summary>
        /// Uses the RR tube-data code with a 4-byte reply length.
        /// </summary>
        private void get_hardware_vers()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_ALL_TUBE_DATA_RR;
            outgoing_packet1[2] = 00;

            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 3, 4);
            waitfordata1 = 0;
        }

        /// <summary>
        /// Reply length follows version: 5 bytes above 6 and 4 otherwise, so version must already
        /// hold the value read from the tube block.
        /// </summary>
        private void get_usb_shutdown_timer_val()
        {
            outgoing_packet1[0] = 0x1B;
            outgoing_packet1[1] = GET_USB_SHUTDOWN_TIMER;
            outgoing_packet1[2] = 00;
            
            if (version > 6)
            {
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 3, 5);
                waitfordata1 = 0;
            }
            else
            {
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 3, 4);
                waitfordata1 = 0;
            }
        }



        /// <summary>
        /// Sends the kV setpoint. kV is clamped to 75 first. If kV × uA / 1000 exceeds 35 W, uA is
        /// lowered to 35000 / kV and sent before kV. Example: 50 kV with 1000 uA is 50 W, so uA
        /// becomes 700.0 and is sent as raw 36700 (700 / 250 × 13107.2 = 36700.16): low byte 92,
        /// high byte 143.
        /// </summary>
        private void button_SendV1_Click(object sender, EventArgs e)
        {
            byte upper_byte, lower_byte;

            NewVolts = Convert.ToDouble(numericUpDown_SetKV.Text);
            NewAmps = Convert.ToDouble(numericUpDown_SetUA.Text);
            if (NewVolts > KV_MAX)
            {
                NewVolts = KV_MAX;
            }

            NewPower = NewVolts * NewAmps / 1000;
            if (NewPower > MAXPOWER)
            {
                // Reached only when power exceeds 35 W, which needs a nonzero kV, so the division
                // is defined.
                NewAmps = (MAXPOWER * 1000) / NewVolts;
                NewPower = MAXPOWER;
                numericUpDown_SetUA.Text = NewAmps.ToString("0.0");

                NewAmps /= UA_SCALE; // since this is the scaling constant for the UA
                NewAmps *= ADC_SCALE; // take into account the 16 bit ADC
                // The raw value is capped to fit the 16-bit field before conversion.
                if(NewAmps>65535) NewAmps=65535;
                // Convert.ToUInt16 rounds a double to the nearest integer: 36700.16 becomes 36700.
                wholeamps = Convert.ToUInt16(NewAmps);
                upper_byte = (byte)(wholeamps >> 8);
                lower_byte = (byte)(wholeamps & 0xFF);
                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = SET_UA1;
                outgoing_packet1[2] = 2; // number of bytes
                outgoing_packet1[3] = lower_byte;
                outgoing_packet1[4] = upper_byte;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 5, 5);
                waitfordata1 = 0;
            }

            textBox_PowerVal.Text = NewPower.ToString("0.0");
            // Writes the possibly clamped kV back into the box so it shows what is sent.
            numericUpDown_SetKV.Text = NewVolts.ToString("0.0");

            NewVolts /= KV_SCALE; // since this is the scaling constant for the KV
            NewVolts *= ADC_SCALE; // take into account the 16 bit ADC
            // Example of the cap: 75 kV gives 75 / 15 × 13107.2 = 65536, one above the 16-bit
            // maximum, so 65535 is sent.
            if(NewVolts>65535) NewVolts=65535;
            wholevolts = Convert.ToUInt16(NewVolts);
            upper_byte = (byte)(wholevolts >> 8);
            lower_byte = (byte)(wholevolts & 0xFF);
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_KV1;
            outgoing_packet1[2] = 2; // number of bytes
            outgoing_packet1[3] = lower_byte;
            outgoing_packet1[4] = upper_byte;
            waitfordata1 = 1;
            // wholevolts is updated before sending so the echo check in Process_Data1 compares
            // against this value.
            Serial_ByteOut1(outgoing_packet1, 5, 5);
            waitfordata1 = 0;
            // After each action, focus is moved to an empty label.
            label_Focus.Focus();
        }



        /// <summary>
        /// Mirror of the kV handler. uA is clamped to 1200, and when power exceeds 35 W, kV is
        /// lowered to 35000 / uA and sent first. Example: 1200 uA at 40 kV is 48 W, so kV becomes
        /// 29.1666…, shown as "29.2" and sent as raw 25486. The uA value of 1200 is sent as 62915,
        /// which is 62914.56 rounded.
        /// </summary>
        private void button_SendI1_Click(object sender, EventArgs e)
        {
            byte upper_byte, lower_byte;

            NewAmps = Convert.ToDouble(numericUpDown_SetUA.Text);
            NewVolts = Convert.ToDouble(numericUpDown_SetKV.Text);

            if (NewAmps > UA_MAX)
            {
                NewAmps = UA_MAX;
            }


            NewPower = NewVolts * NewAmps / 1000;
            if (NewPower > MAXPOWER)
            {
                // Reached only when power exceeds 35 W, so NewAmps is nonzero here.
                NewVolts = (MAXPOWER * 1000) / NewAmps; 
                NewPower = MAXPOWER;
                numericUpDown_SetKV.Text = NewVolts.ToString("0.0");

                NewVolts /= KV_SCALE; // since this is the scaling constant for the KV
                NewVolts *= ADC_SCALE; // take into account the 16 bit ADC
                if(NewVolts>65535) NewVolts=65535;
                wholevolts = Convert.ToUInt16(NewVolts);
                upper_byte = (byte)(wholevolts >> 8);
                lower_byte = (byte)(wholevolts & 0xFF);
                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = SET_KV1;
                outgoing_packet1[2] = 2; // number of bytes
                outgoing_packet1[3] = lower_byte;
                outgoing_packet1[4] = upper_byte;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 5, 5);
                waitfordata1 = 0;
             }

            textBox_PowerVal.Text = NewPower.ToString("0.0");
            numericUpDown_SetUA.Text = NewAmps.ToString("0.0");

            NewAmps /= UA_SCALE; // since this is the scaling constant for the UA
            NewAmps *= ADC_SCALE; // take into account the 16 bit ADC
            if(NewAmps>65535) NewAmps=65535;
            wholeamps = Convert.ToUInt16(NewAmps);
            upper_byte = (byte)(wholeamps >> 8);
            lower_byte = (byte)(wholeamps & 0xFF);
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_UA1;
            outgoing_packet1[2] = 2; // number of bytes
            outgoing_packet1[3] = lower_byte;
            outgoing_packet1[4] = upper_byte;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 5, 5);
            waitfordata1 = 0;
            label_Focus.Focus();
        }


        /// <summary>
        /// Flips the form's beam flag and sends XRAY_EN1 with the new state; the button colour
        /// changes only when the reply reaches Process_Data1. Setting the flag to 1 also restarts
        /// the tick count the logger waits on.
        /// </summary>
        private void button_XRaysOn1_Click(object sender, EventArgs e)
        {
            if (tube1_is_on == 0)
            {
                tube1_is_on = 1;
                button_XRaysOn1.Text = "XRay Disable";
            }
            else
            {
                tube1_is_on = 0;
                button_XRaysOn1.Text = "XRay Enable";
            }


            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = XRAY_EN1;
            outgoing_packet1[2] = 1; // number of bytes
            if (tube1_is_on > 0) outgoing_packet1[3] = 1; else outgoing_packet1[3] = 0;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Starts or stops automatic cycling. Starting reads the cycle count: a non-number gives 0
        /// and anything over 255 is capped at 255. It then arms timer1_On with the on period and
        /// switches the beam on at once. Stopping halts both timers and switches the beam off.
        /// </summary>
        private void button_timerOnOff1_Click(object sender, EventArgs e)
        {
            if (timer1_is_running == 0)
            {
                TimerCounter = 0;
                
                if(textBox_TimerCycles.Text != "")
                {
                    int result;
                    if (!Int32.TryParse(textBox_TimerCycles.Text, out result))
                    {
                        MessageBox.Show("Cycle Box is not a number.");
                        TimerCycleCnt = 0;
                    }
                    else
                    {
                        if (result > 255) result = 255;
                        TimerCycleCnt = result;
                    }
                }
                else
                {
                    TimerCycleCnt = 0;
                }
                
                textBox_TimerCycles.Text = TimerCycleCnt.ToString();
                textBox_TimerCycles.Enabled = false;
                label_TimerCounter.Text = "CNT: " + TimerCounter.ToString();
                Application.DoEvents();

                timer1_Off.Stop();
                // Convert.ToInt16 throws on a non-number or a value above 32767. A Windows Forms
                // Timer rejects an interval below 1, so "0" throws when assigned.
                timer1_On.Interval = Convert.ToInt16(textBox_TimerOn1.Text) * 1000;
                timer1_Off.Interval = Convert.ToInt16(textBox_TimerOff1.Text) * 1000;
                // timer1_On measures the on period from now; its tick switches the beam off and
                // hands over to timer1_Off.
                timer1_On.Start();
                timer1_is_running = 1;
                button_timerOnOff1.Text = "TimerON";
                button_timerOnOff1.BackColor = Color.GreenYellow;
                byte[] xray_cmd = new byte[4];
                xray_cmd[0] = 0x1B; // header
                xray_cmd[1] = XRAY_EN1;
                xray_cmd[2] = 1; // number of bytes
                xray_cmd[3] = 1; // turn it on
                waitfordata1 = 1;
                Serial_ByteOut1(xray_cmd, 4, 4);
                waitfordata1 = 0;
                tube1_is_on = 1;
                button_XRaysOn1.Text = "XRay Disable";

            }
            else
            {
                timer1_On.Stop();
                timer1_Off.Stop();
                timer1_is_running = 0;
                button_timerOnOff1.Text = "TimerOff";
                button_timerOnOff1.BackColor = Color.Tan;
                textBox_TimerCycles.Enabled = true;
                byte[] xray_cmd = new byte[4];
                xray_cmd[0] = 0x1B; // header
                xray_cmd[1] = XRAY_EN1;
                xray_cmd[2] = 1; // number of bytes
                xray_cmd[3] = 0; // turn it off
                waitfordata1 = 1;
                Serial_ByteOut1(xray_cmd, 4, 4);
                waitfordata1 = 0;
                tube1_is_on = 0;
                button_XRaysOn1.Text = "XRay Enable";
            }
            label_Focus.Focus();

        }

        /// <summary>
        /// End of an on period. Snapshots the monitor boxes for the log, turns the beam off, and
        /// starts the off period using Off Sec read from the box again, so edits take effect on the
        /// next cycle.
        /// </summary>
        private void timer1_On_Tick(object sender, EventArgs e)
        {
            monitor_amps1 = textBox_MonI.Text;
            monitor_volts1 = textBox_MonV.Text;
            monitor_temp = textBox_Temp.Text;

            tube1_is_on = 0;
            button_XRaysOn1.Text = "XRay Enable";
            button_XRaysOn1.BackColor = Color.LightGray;
            Application.DoEvents();
 
            byte[] xray_cmd = new byte[4];
            xray_cmd[0] = 0x1B; // header
            xray_cmd[1] = XRAY_EN1;
            xray_cmd[2] = 1; // number of bytes
            xray_cmd[3] = 0; // turn it off

            waitfordata1 = 1;
            Serial_ByteOut1(xray_cmd, 4, 4);
            waitfordata1 = 0;

            timer1_Off.Interval = Convert.ToInt16(textBox_TimerOff1.Text) * 1000;
            timer1_On.Stop();
            timer1_Off.Start();
        }

        /// <summary>
        /// End of an off period. With a nonzero cycle count, each off tick counts one completed
        /// cycle, and reaching the count stops everything with the beam off. Example with 3: on,
        /// off (CNT 1), on, off (CNT 2), on, off (CNT 3), then stop, giving three on periods.
        /// Otherwise the beam goes back on for another on period.
        /// </summary>
        private void timer1_Off_Tick(object sender, EventArgs e)
        {
            if (TimerCycleCnt > 0)
            {
                TimerCounter++;
                label_TimerCounter.Text = "CNT: " + TimerCounter.ToString();
            }

            if (TimerCycleCnt == TimerCounter && TimerCycleCnt > 0)
            {
                timer1_On.Stop();
                timer1_Off.Stop();
                timer1_is_running = 0;
                button_timerOnOff1.Text = "TimerOff";
                button_timerOnOff1.BackColor = Color.Tan;
                textBox_TimerCycles.Enabled = true;
                byte[] xray_cmd = new byte[4];
                xray_cmd[0] = 0x1B; // header
                xray_cmd[1] = XRAY_EN1;
                xray_cmd[2] = 1; // number of bytes
                xray_cmd[3] = 0; // turn it off
                waitfordata1 = 1;
                Serial_ByteOut1(xray_cmd, 4, 4);
                waitfordata1 = 0;
                tube1_is_on = 0;
                button_XRaysOn1.Text = "XRay Enable";
                Application.DoEvents();
            }
            else
            {
                byte[] xray_cmd = new byte[4];
                xray_cmd[0] = 0x1B; // header
                xray_cmd[1] = XRAY_EN1;
                xray_cmd[2] = 1; // number of bytes
                xray_cmd[3] = 1; // turn it on
                waitfordata1 = 1;
                Serial_ByteOut1(xray_cmd, 4, 4);
                waitfordata1 = 0;
                timer1_On.Interval = Convert.ToInt16(textBox_TimerOn1.Text) * 1000;
                timer1_Off.Stop();
                timer1_On.Start();
                tube1_is_on = 1;
                button_XRaysOn1.Text = "XRay Disable";
                button_XRaysOn1.BackColor = Color.Red;
                Application.DoEvents();
            }
        }
 
        /// <summary>
        /// Appends one line per tick. A line is marked ON with live readings only once tube1_is_on
        /// has reached WAIT_TICKS. Otherwise it is marked OFF with the snapshot from the end of the
        /// last on period, and those fields are empty until one has ended.
        /// </summary>
        private void timer1_datalog_Tick(object sender, EventArgs e)
        {

            // The write interval is read from its box again, so changes apply from the next tick.
            timer1_datalog.Interval = Convert.ToInt16(textBox_writeinterval1.Text) * 1000;

            using (System.IO.StreamWriter wr_file = System.IO.File.AppendText(FILE_NAME1))
            {
                if (tube1_is_on < WAIT_TICKS)
                {
                    // The readings are strings, so the N1 format has no effect on them; only the
                    // field width pads them.
                    string date_time = String.Format("{0:MM/dd/yyyy} {0:hh:mm:ss tt}  kv = {1,4:N1}  uA = {2,6:N1} temp = {3,4:N1}  OFF", DateTime.Now, monitor_volts1, monitor_amps1, monitor_temp);
                    wr_file.WriteLine(date_time);
                }
                else
                {
                    string date_time = String.Format("{0:MM/dd/yyyy} {0:hh:mm:ss tt}  kv = {1,4:N1}  uA = {2,6:N1} temp = {3,4:N1}  ON", DateTime.Now, textBox_MonV.Text, textBox_MonI.Text, textBox_Temp.Text);
                    wr_file.WriteLine(date_time);
                }

                wr_file.Close();
            }
        }

        /// <summary>
        /// Toggles logging. Starting requires a tube number and picks the first unused file name in
        /// the fixed log folder: tube_7.txt, then tube_7[1].txt, tube_7[2].txt and so on. It writes
        /// three header lines and starts the log timer. If the folder does not exist, a message is
        /// shown and logging stays off.
        /// </summary>
        private void button_datalogging1_Click(object sender, EventArgs e)
        {
            if (data_logging1_is_on == 1)
            {
                timer1_datalog.Stop();
                data_logging1_is_on = 0;
                button_datalogging1.Text = "Log Off";
                button_datalogging1.BackColor = Color.Tan;
            }
            else
            {
                if (textBox_tubenumber1.Text == "") MessageBox.Show("Need Tube Number"); else
                {
                    // create file and write the header lines
                    FILE_NAME1 = "c:\\lifetesting\\tube_" + textBox_tubenumber1.Text + ".txt";
                    int suffix;
                    suffix = 1;

                    // Each existing name moves on to the next bracketed suffix until a free name
                    // is found.
                    while (System.IO.File.Exists(FILE_NAME1))
                    {
                        FILE_NAME1 = "c:\\lifetesting\\tube_" + textBox_tubenumber1.Text + "[" + suffix.ToString() + "].txt";
                        suffix++;
                    }

                    try
                    {
                        using (System.IO.StreamWriter wr_file = System.IO.File.CreateText(FILE_NAME1))
                        {
                            wr_file.WriteLine("MUHV50 LifeTime Testing");
                            wr_file.WriteLine("Tube is " + textBox_tubenumber1.Text);
                            wr_file.WriteLine("Started at " + DateTime.Now.ToString());
                            wr_file.Close();
                        }
                    }
                    catch (DirectoryNotFoundException)
                    {
                        MessageBox.Show(FILE_NAME1 + " path not found.");
                        return;
                    }

                    button_datalogging1.Text = "Log ON!";
                    button_datalogging1.BackColor = Color.GreenYellow;
                    data_logging1_is_on = 1;
                    timer1_datalog.Interval = Convert.ToInt16(textBox_writeinterval1.Text) * 1000;
                    timer1_datalog.Start();
                }
            }
            label_Focus.Focus();
        }



        /// <summary>
        /// Aquamarine marks a setpoint that has been edited but not yet confirmed: typing or a
        /// value change sets it, and a matching echo from the device turns it white.
        /// </summary>
        private void numericUpDown_SetKV_KeyDown(object sender, KeyEventArgs e)
        {
            numericUpDown_SetKV.BackColor = Color.Aquamarine;
        }

        private void numericUpDown_SetKV_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_SetKV.BackColor = Color.Aquamarine;
        }

        private void numericUpDown_SetUA_KeyDown(object sender, KeyEventArgs e)
        {
            numericUpDown_SetUA.BackColor = Color.Aquamarine;
        }

        private void numericUpDown_SetUA_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown_SetUA.BackColor = Color.Aquamarine;

        }

        /// <summary>
        /// Same path as pressing Enter in the serial box.
        /// </summary>
        private void button_SerialNumStore_Click(object sender, EventArgs e)
        {
            store_serial_numbers();
            label_Focus.Focus();
        }
        
        /// <summary>
        /// A double-click unlocks editing only when the last key typed in the box was 's'. The flag
        /// is cleared either way, so each unlock needs a fresh 's'.
        /// </summary>
        private void textBox_SerialNum_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (store_hook)
            {
                store_hook = false;
                DialogResult answer = MessageBox.Show("Store New Serial Number?", "", MessageBoxButtons.YesNo);

                if (answer == DialogResult.Yes)
                {
                    textBox_SerialNum.ReadOnly = false; 
                    button_SerialNumStore.Enabled = true; 
                }
            }// end of if store_hook
        }

        /// <summary>
        /// Accepts exactly "ddddd-ddddd": the hyphen at index 5, 11 characters in all, and each
        /// half parsing as a number, so "00042-00007" gives 42 and 7. It then rewrites the whole
        /// tube block with GET_ALL_TUBE_DATA_RR. The block gets the marker 'A', fixed bytes of 1
        /// for hardware variation and date, revision, control and pull-up values from their boxes,
        /// and each serial as three low-first bytes.
        /// </summary>
        private void store_serial_numbers()
        {
            bool ok = true;
            new_tube_serial_num = 0;
            new_power_supply_num = 0;
            

            int hyphen_idx = textBox_SerialNum.Text.IndexOf('-');

            if (hyphen_idx != 5)
            {
                MessageBox.Show("Wrong Serial Number format. See Hyphen location.");
                ok = false;
            }
            else
            {
                if (textBox_SerialNum.Text.Length != 11)
                {
                    MessageBox.Show("Wrong number of characters. Must be 11.");
                    ok = false;
                }

                else
                {
                    try{
                        new_tube_serial_num = Convert.ToUInt32(textBox_SerialNum.Text.Substring(0,(hyphen_idx)));
                    }catch
                    {
                            MessageBox.Show("Tube Serial Number not all numbers.");
                            ok = false;
                            return;
                    }
   
                    try{
                        new_power_supply_num = Convert.ToUInt32(textBox_SerialNum.Text.Substring(hyphen_idx+1));
                    }catch
                    {
                            MessageBox.Show("Power Supply Number not all numbers.");
                            ok = false;
                            return;
                    }

                    if (ok)
                    {
                        // The Store button turns red and is repainted, followed by a 500 ms pause
                        // before sending.
                        button_SerialNumStore.BackColor = Color.Red;
                        Application.DoEvents();
                        Thread.Sleep(500);

                        outgoing_packet1[0] = 0x1B; // header
                        outgoing_packet1[1] = GET_ALL_TUBE_DATA_RR;
                        outgoing_packet1[2] = 20; // number of bytes (extra bytes are both padded and included in total bytes)

                        outgoing_packet1[3] = (byte)'A'; // programmed
                        outgoing_packet1[4] = 1; // hardware variation bit 8, 4, 2 and 1
                        outgoing_packet1[5] = 1;// month
                        outgoing_packet1[6] = 1;// day
                        outgoing_packet1[7] = 1;// thousands year
                        outgoing_packet1[8] = 1; // hundreds year
                        outgoing_packet1[9] = 1;// tens year
                        // Convert.ToByte throws if one of these boxes is empty, non-numeric or
                        // above 255; in that case nothing is sent.
                        outgoing_packet1[10] = Convert.ToByte(textBox_HardWareRev.Text);
                        outgoing_packet1[11] = Convert.ToByte(textBox_FirmWareRev.Text);
                        outgoing_packet1[12] = Convert.ToByte(textBox_BootLoadRev.Text);
                        outgoing_packet1[13] = Convert.ToByte(textBox_I2CRev.Text);
                        outgoing_packet1[14] = Convert.ToByte(textBox_SPIRev.Text);
                        // Only the low 24 bits of each serial are sent, low byte first, so 42 is
                        // sent as 42, 0, 0.
                        outgoing_packet1[15] = (byte)new_tube_serial_num;
                        outgoing_packet1[16] = (byte)(new_tube_serial_num >> 8);
                        outgoing_packet1[17] = (byte)(new_tube_serial_num >> 16);
                        outgoing_packet1[18] = (byte)(new_power_supply_num);
                        outgoing_packet1[19] = (byte)(new_power_supply_num >> 8);
                        outgoing_packet1[20] = (byte)(new_power_supply_num >> 16);
                        outgoing_packet1[21] = Convert.ToByte(textBox_ControlType.Text);
                        outgoing_packet1[22] = Convert.ToByte(textBox_PullUpMode.Text);

                        waitfordata1 = 1;
                        Serial_ByteOut1(outgoing_packet1, 23, 23);
                        waitfordata1 = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Enter (13) stores only while the Store button is enabled.
        /// </summary>
        private void textBox_SerialNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (button_SerialNumStore.Enabled)
                {
                    store_serial_numbers();
                }
            }// end of if 
            else if (e.KeyChar == 's')
            {
                store_hook = true;
              }
           else
                store_hook = false;


        }

        /// <summary>
        /// Requests analog control by sending mode 1; the reply updates the buttons and
        /// control_type through Process_Data1.
        /// </summary>
        private void button_analog_Click(object sender, EventArgs e)
        {
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_CONTROL_MODE;
            outgoing_packet1[2] = 1; // number of bytes
            outgoing_packet1[3] = 1; // analog control
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Requests I2C control by sending CONTROL_I2C; the reply sets control_type to I2C_MODE.
        /// </summary>
        private void button_i2c_Click(object sender, EventArgs e)
        {
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_CONTROL_MODE;
            outgoing_packet1[2] = 1; // number of bytes
            outgoing_packet1[3] = CONTROL_I2C; // i2c control
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// The form sees keys before the focused control because KeyPreview is set in the designer.
        /// With the box checked, space toggles the beam just as the XRay button does, and the key
        /// is marked handled so the focused control does not also receive it.
        /// </summary>
        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (checkBox_SpaceBarXRayEnable.Checked)
            {
                if (e.KeyChar == 32)
                {
                    e.Handled = true;
                    if (tube1_is_on == 0)
                    {
                        tube1_is_on = 1;
                        button_XRaysOn1.Text = "XRay Disable";
                    }
                    else
                    {
                        tube1_is_on = 0;
                        button_XRaysOn1.Text = "XRay Enable";
                    }
                    outgoing_packet1[0] = 0x1B; // header
                    outgoing_packet1[1] = XRAY_EN1;
                    outgoing_packet1[2] = 1; // number of bytes
                    if (tube1_is_on > 0) outgoing_packet1[3] = 1; else outgoing_packet1[3] = 0;
                    waitfordata1 = 1;
                    Serial_ByteOut1(outgoing_packet1, 4, 4);
                    waitfordata1 = 0;
                }

            }
       
        }

        private void checkBox_SpaceBarXRayEnable_CheckedChanged(object sender, EventArgs e)
        {
            label_Focus.Focus();
        }

        /// <summary>
        /// Accepts digits only and writes one byte at internal EEPROM offset 5 with INT_EE_WRITE.
        /// An empty box passes the digit check and Convert.ToByte then throws; "300" also passes
        /// and throws OverflowException.
        /// </summary>
        private void button_SetTargetType_Click(object sender, EventArgs e)
        {

            byte tag = 0x05;
            byte targ;

             string input = textBox_TubeTargetType.Text;

             // See if all the characters of the string are numbers
            if (!input.Any(c => c < '0' || c > '9'))
            {
                // if so then convert the string
                targ = Convert.ToByte(input);
            }
            else
            {
                // notify user 
                MessageBox.Show("Target Type is not a number.  Try again...");
                return;  // exit the procedure
            }
        
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = INT_EE_WRITE;
            outgoing_packet1[2] = 3; // number of bytes
            outgoing_packet1[3] = tag; // Tag name offset
            outgoing_packet1[4] = 1; // number of bytes to write
            outgoing_packet1[5] = targ;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 6, 6);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Requests SPI control by sending CONTROL_SPI; the reply sets control_type to SPI_MODE.
        /// </summary>
        private void button_spi_Click(object sender, EventArgs e)
        {
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_CONTROL_MODE;
            outgoing_packet1[2] = 1; // number of bytes
            outgoing_packet1[3] = CONTROL_SPI; // spi control
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }


        /// <summary>
        /// The address box is read as hex, so "1F" gives 31; non-hex text or a value above FF
        /// throws. Expects a 6-byte reply.
        /// </summary>
        private void button_IntEERead_Click(object sender, EventArgs e)
        {
            byte m = Convert.ToByte(textBox_EEAddress.Text, 16);

            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = INT_EE_READ;
            outgoing_packet1[2] = 2; // number of bytes
            outgoing_packet1[3] = m;
            outgoing_packet1[4] = 1;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 5, 6);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// 16 requests of 16 bytes each, from addresses 0, 16, … 240, cover all 256 bytes; m wraps
        /// back to 0 after the last request.
        /// </summary>
        private void button_IntEEReadAll_Click(object sender, EventArgs e)
        {
            textBox_IntEEData.Clear();
            byte m = 0;

            for (byte i = 0x00; i < 16; i++)
            {


                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = INT_EE_READ16;
                outgoing_packet1[2] = 2; // number of bytes
                outgoing_packet1[3] = m;
                outgoing_packet1[4] = 16;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 5, 21);
                waitfordata1 = 0;
                m += 16;
            }
            label_Focus.Focus();
        }

        /// <summary>
        /// Address and data are both read as hex, and one byte is written; the 6-byte reply echoes
        /// them into the boxes.
        /// </summary>
        private void button_IntEEWrite_Click(object sender, EventArgs e)
        {
            byte m = Convert.ToByte(textBox_EEAddress.Text,16);
            byte n = Convert.ToByte(textBox_EEData.Text,16);

            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = INT_EE_WRITE;
            outgoing_packet1[2] = 3; // number of bytes
            outgoing_packet1[3] = m;
            outgoing_packet1[4] = 1;
            outgoing_packet1[5] = n;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 6, 6);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// The address is read as hex and sent as three bytes, low first, so 0x012345 sends 45, 23,
        /// 01; any higher bits are dropped.
        /// </summary>
        private void button_ExtEERead_Click(object sender, EventArgs e)
        {
            UInt32 m = Convert.ToUInt32(textBox_EEAddress.Text, 16);
            
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = EXT_EE_READ;
            outgoing_packet1[2] = 4; // number of bytes
            outgoing_packet1[3] = (byte)m;
            outgoing_packet1[4] = (byte)(m >> 8);
            outgoing_packet1[5] = (byte)(m >> 16);
            outgoing_packet1[6] = 1;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 7, 8);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Page start × 256 gives the first address, and each page takes 16 reads of 16 bytes.
        /// Example: start 2 with count 1 reads 0x200 to 0x2FF as 16 lines.
        /// </summary>
        private void button_ExtEEPageRead_Click(object sender, EventArgs e)
        {
            textBox_IntEEData.Clear();

            UInt32 m = Convert.ToUInt16(textBox_EEPageStart.Text);
            m *= 256;
            int i;
            int pages = Convert.ToUInt16(textBox_NumofPages.Text);
            pages *= 16;
            for (i = 0 ; i < pages; i++)
            {


                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = EXT_EE_READ16;
                outgoing_packet1[2] = 4; // number of bytes
                outgoing_packet1[3] = (byte)m;
                outgoing_packet1[4] = (byte)(m >> 8);
                outgoing_packet1[5] = (byte)(m >> 16);
                outgoing_packet1[6] = 16;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 7, 23);
                waitfordata1 = 0;
                m += 16;
            }
            label_Focus.Focus();
        }
 
        /// <summary>
        /// 16384 reads of 16 bytes cover 262144 bytes from address 0. Everything runs on the UI
        /// thread, and each read can wait up to about a second over USB.
        /// </summary>
        private void button_ExtEEReadAll_Click(object sender, EventArgs e)
        {
            textBox_IntEEData.Clear();
            UInt32 m = 0;
            int  i;

            for (i = 0; i < 16384; i++)
            {


                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = EXT_EE_READ16;
                outgoing_packet1[2] = 4; // number of bytes
                outgoing_packet1[3] = (byte)m;
                outgoing_packet1[4] = (byte)(m >> 8);
                outgoing_packet1[5] = (byte)(m >> 16);
                outgoing_packet1[6] = 16;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 7, 23);
                waitfordata1 = 0;
                m += 16;
            }
            label_Focus.Focus();
        }

        /// <summary>
        /// The 24-bit address and one data byte are read from the boxes as hex; the 8-byte reply
        /// echoes them back.
        /// </summary>
        private void button_ExtEEWrite_Click(object sender, EventArgs e)
        {
            UInt32 m;
           
            byte n = Convert.ToByte(textBox_EEData.Text,16);
            m = Convert.ToUInt32(textBox_EEAddress.Text, 16);

            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = EXT_EE_WRITE;
            outgoing_packet1[2] = 5; // number of bytes
            outgoing_packet1[3] = (byte)m;
            outgoing_packet1[4] = (byte)(m >> 8);
            outgoing_packet1[5] = (byte)(m >> 16);
            outgoing_packet1[6] = 1;
            outgoing_packet1[7] = n;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 8, 8);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Same request shape as the external EEPROM read, but aimed at the ID area.
        /// </summary>
        private void button_ExtEEIDRead_Click(object sender, EventArgs e)
        {
            UInt32 m = Convert.ToUInt32(textBox_EEAddress.Text, 16);

            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = EXT_ID_READ;
            outgoing_packet1[2] = 4; // number of bytes
            outgoing_packet1[3] = (byte)m;
            outgoing_packet1[4] = (byte)(m >> 8);
            outgoing_packet1[5] = (byte)(m >> 16);
            outgoing_packet1[6] = 1;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 7, 8);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// 16 reads of 16 bytes cover 256 bytes of the ID area.
        /// </summary>
        private void button_ExtIDReadAll_Click(object sender, EventArgs e)
        {
            textBox_IntEEData.Clear();
            UInt32 m = 0;

            for (int i = 0; i < 16; i++)
            {


                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = EXT_ID_READ16;
                outgoing_packet1[2] = 4; // number of bytes
                outgoing_packet1[3] = (byte)m;
                outgoing_packet1[4] = (byte)(m >> 8);
                outgoing_packet1[5] = (byte)(m >> 16);
                outgoing_packet1[6] = 16;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 7, 23);
                waitfordata1 = 0;
                m += 16;
            }
            label_Focus.Focus();
        }
  
        private void button_ExtEEIDWrite_Click(object sender, EventArgs e)
        {
            UInt32 m;

            byte n = Convert.ToByte(textBox_EEData.Text, 16);
            m = Convert.ToUInt32(textBox_EEAddress.Text, 16);

            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = EXT_ID_WRITE;
            outgoing_packet1[2] = 5; // number of bytes
            outgoing_packet1[3] = (byte)m;
            outgoing_packet1[4] = (byte)(m >> 8);
            outgoing_packet1[5] = (byte)(m >> 16);
            outgoing_packet1[6] = 1;
            outgoing_packet1[7] = n;
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 8, 8);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Requests the opposite of the last reported override state; usb_in_override changes only
        /// when the reply arrives.
        /// </summary>
        private void button_USBOverride_Click(object sender, EventArgs e)
        {
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = TURN_ON_USB_OVERRIDE;
            outgoing_packet1[2] = 1; // number of bytes
            if(!usb_in_override)
            {
                outgoing_packet1[3] = 1;
            }
            else
            {
                outgoing_packet1[3] = 0;
            }
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// Sends on every change of the box, 0 for unchecked and 1 for checked; with no link open,
        /// device_is is NONE and nothing is sent.
        /// </summary>
        private void checkBox_USBAutoShutDown_CheckedChanged(object sender, EventArgs e)
        {
            outgoing_packet1[0] = 0x1B; // header
            outgoing_packet1[1] = SET_USB_SHUTDOWN_NOTIMER;
            outgoing_packet1[2] = 1; // number of bytes
            if (!checkBox_USBAutoShutDown.Checked)
            {
                outgoing_packet1[3] = 0;
            }
            else
            {
                outgoing_packet1[3] = 1;
            }
            waitfordata1 = 1;
            Serial_ByteOut1(outgoing_packet1, 4, 4);
            waitfordata1 = 0;
            label_Focus.Focus();
        }

        /// <summary>
        /// The delay is parsed with Convert.ToUInt16, which throws on non-numbers or values above
        /// 65535. Firmware above 6 gets two bytes, low first; older firmware gets one byte capped
        /// at 255. So 300 is sent as 0x2C, 0x01, or as 255.
        /// </summary>
        private void button_USBShutDownDelay_Click(object sender, EventArgs e)
        {
            int result = Convert.ToUInt16(textBox_USBShutDownTime.Text);

            if(version > 6)
            {
                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = SET_USB_SHUTDOWN_TIMER;
                outgoing_packet1[2] = 2; // number of bytes
                outgoing_packet1[3] = (byte)result;
                outgoing_packet1[4] = (byte)(result >> 8);
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 5, 5);
                waitfordata1 = 0;
            }
            else
            {
                if (result > 255) result = 255;
                outgoing_packet1[0] = 0x1B; // header
                outgoing_packet1[1] = SET_USB_SHUTDOWN_TIMER;
                outgoing_packet1[2] = 1; // number of bytes
                outgoing_packet1[3] = (byte)result;
                waitfordata1 = 1;
                Serial_ByteOut1(outgoing_packet1, 4, 4);
                waitfordata1 = 0;
            }
            label_Focus.Focus();
        }


   }// end of form class
}// end of namespace
