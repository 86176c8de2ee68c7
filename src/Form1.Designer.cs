namespace _12WattController_NET
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnQuit = new System.Windows.Forms.Button();
            this.label_MonV = new System.Windows.Forms.Label();
            this.label_MonI = new System.Windows.Forms.Label();
            this.timer_MonVI = new System.Windows.Forms.Timer(this.components);
            this.label_SetV = new System.Windows.Forms.Label();
            this.label_SetI = new System.Windows.Forms.Label();
            this.button_SendV1 = new System.Windows.Forms.Button();
            this.button_SendI1 = new System.Windows.Forms.Button();
            this.button_XRaysOn1 = new System.Windows.Forms.Button();
            this.label_Power = new System.Windows.Forms.Label();
            this.timer1_On = new System.Windows.Forms.Timer(this.components);
            this.timer1_Off = new System.Windows.Forms.Timer(this.components);
            this.textBox_TimerOn1 = new System.Windows.Forms.TextBox();
            this.textBox_TimerOff1 = new System.Windows.Forms.TextBox();
            this.label_timerOn = new System.Windows.Forms.Label();
            this.label_timerOff = new System.Windows.Forms.Label();
            this.button_timerOnOff1 = new System.Windows.Forms.Button();
            this.textBox_tubenumber1 = new System.Windows.Forms.TextBox();
            this.label_TubeNumber = new System.Windows.Forms.Label();
            this.textBox_writeinterval1 = new System.Windows.Forms.TextBox();
            this.label_writeincrement = new System.Windows.Forms.Label();
            this.button_datalogging1 = new System.Windows.Forms.Button();
            this.timer1_datalog = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_UAState = new System.Windows.Forms.Label();
            this.label_KVState = new System.Windows.Forms.Label();
            this.button_USBOverride = new System.Windows.Forms.Button();
            this.button_spi = new System.Windows.Forms.Button();
            this.button_i2c = new System.Windows.Forms.Button();
            this.button_analog = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_LockOut = new System.Windows.Forms.Button();
            this.numericUpDown_SetUA = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SetKV = new System.Windows.Forms.NumericUpDown();
            this.textBox_MonI = new System.Windows.Forms.TextBox();
            this.textBox_PowerVal = new System.Windows.Forms.TextBox();
            this.textBox_MonV = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_TimerCounter = new System.Windows.Forms.Label();
            this.button_SerialNumStore = new System.Windows.Forms.Button();
            this.textBox_SerialNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label_USBSerial = new System.Windows.Forms.Label();
            this.button_IntEERead = new System.Windows.Forms.Button();
            this.button_IntEEWrite = new System.Windows.Forms.Button();
            this.button_ExtEERead = new System.Windows.Forms.Button();
            this.button_ExtEEWrite = new System.Windows.Forms.Button();
            this.textBox_EEAddress = new System.Windows.Forms.TextBox();
            this.textBox_EEData = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_IntEEData = new System.Windows.Forms.TextBox();
            this.button_IntEEReadAll = new System.Windows.Forms.Button();
            this.button_ExtIDReadAll = new System.Windows.Forms.Button();
            this.button_ExtEEReadAll = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_ExtEEIDRead = new System.Windows.Forms.Button();
            this.button_ExtEEIDWrite = new System.Windows.Forms.Button();
            this.button_ExtEEPageRead = new System.Windows.Forms.Button();
            this.textBox_EEPageStart = new System.Windows.Forms.TextBox();
            this.textBox_NumofPages = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_Temp = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_TubePartNumber = new System.Windows.Forms.TextBox();
            this.textBox_TubeManuDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_TubeTargetType = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_TubeThickness = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_HardWareRev = new System.Windows.Forms.TextBox();
            this.textBox_FirmWareRev = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox_BootLoadRev = new System.Windows.Forms.TextBox();
            this.textBox_I2CRev = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_SPIRev = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_ControlType = new System.Windows.Forms.TextBox();
            this.label_EEPROM_Programmed = new System.Windows.Forms.Label();
            this.textBox_PullUpMode = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_KVAvg = new System.Windows.Forms.TextBox();
            this.textBox_UAAvg = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox_EventIdx = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_MaxKVDiff = new System.Windows.Forms.TextBox();
            this.textBox_MaxUADiff = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.checkBox_USBAutoShutDown = new System.Windows.Forms.CheckBox();
            this.textBox_USBShutDownTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button_USBShutDownDelay = new System.Windows.Forms.Button();
            this.label_FWVers = new System.Windows.Forms.Label();
            this.checkBox_SpaceBarXRayEnable = new System.Windows.Forms.CheckBox();
            this.label_Focus = new System.Windows.Forms.Label();
            this.button_SetTargetType = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox_MAXKV = new System.Windows.Forms.TextBox();
            this.textBox_MAXUA = new System.Windows.Forms.TextBox();
            this.textBox_MAXPOWER = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox_MAXKVScaled = new System.Windows.Forms.TextBox();
            this.textBox_MAXUAScaled = new System.Windows.Forms.TextBox();
            this.textBox_MAXPOWERScaled = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.textBox_TimerCycles = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetUA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetKV)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQuit
            // 
            this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnQuit.Location = new System.Drawing.Point(4, 4);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(50, 35);
            this.btnQuit.TabIndex = 0;
            this.btnQuit.TabStop = false;
            this.btnQuit.Text = "Quit";
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // label_MonV
            // 
            this.label_MonV.AutoSize = true;
            this.label_MonV.Location = new System.Drawing.Point(7, 75);
            this.label_MonV.Name = "label_MonV";
            this.label_MonV.Size = new System.Drawing.Size(55, 17);
            this.label_MonV.TabIndex = 11;
            this.label_MonV.Text = "Mon kV";
            // 
            // label_MonI
            // 
            this.label_MonI.AutoSize = true;
            this.label_MonI.Location = new System.Drawing.Point(63, 75);
            this.label_MonI.Name = "label_MonI";
            this.label_MonI.Size = new System.Drawing.Size(56, 17);
            this.label_MonI.TabIndex = 12;
            this.label_MonI.Text = "Mon uA";
            // 
            // timer_MonVI
            // 
            this.timer_MonVI.Interval = 500;
            this.timer_MonVI.Tick += new System.EventHandler(this.timer_MonVI_Tick);
            // 
            // label_SetV
            // 
            this.label_SetV.AutoSize = true;
            this.label_SetV.Location = new System.Drawing.Point(8, 7);
            this.label_SetV.Name = "label_SetV";
            this.label_SetV.Size = new System.Drawing.Size(49, 17);
            this.label_SetV.TabIndex = 17;
            this.label_SetV.Text = "Set kV";
            // 
            // label_SetI
            // 
            this.label_SetI.AutoSize = true;
            this.label_SetI.Location = new System.Drawing.Point(68, 7);
            this.label_SetI.Name = "label_SetI";
            this.label_SetI.Size = new System.Drawing.Size(50, 17);
            this.label_SetI.TabIndex = 18;
            this.label_SetI.Text = "Set uA";
            // 
            // button_SendV1
            // 
            this.button_SendV1.Enabled = false;
            this.button_SendV1.Location = new System.Drawing.Point(4, 49);
            this.button_SendV1.Name = "button_SendV1";
            this.button_SendV1.Size = new System.Drawing.Size(55, 25);
            this.button_SendV1.TabIndex = 0;
            this.button_SendV1.TabStop = false;
            this.button_SendV1.Text = "SendV";
            this.button_SendV1.UseVisualStyleBackColor = true;
            this.button_SendV1.Click += new System.EventHandler(this.button_SendV1_Click);
            // 
            // button_SendI1
            // 
            this.button_SendI1.Enabled = false;
            this.button_SendI1.Location = new System.Drawing.Point(65, 49);
            this.button_SendI1.Name = "button_SendI1";
            this.button_SendI1.Size = new System.Drawing.Size(53, 25);
            this.button_SendI1.TabIndex = 0;
            this.button_SendI1.TabStop = false;
            this.button_SendI1.Text = "SendI";
            this.button_SendI1.UseVisualStyleBackColor = true;
            this.button_SendI1.Click += new System.EventHandler(this.button_SendI1_Click);
            // 
            // button_XRaysOn1
            // 
            this.button_XRaysOn1.BackColor = System.Drawing.Color.LightGray;
            this.button_XRaysOn1.Enabled = false;
            this.button_XRaysOn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_XRaysOn1.Location = new System.Drawing.Point(8, 117);
            this.button_XRaysOn1.Name = "button_XRaysOn1";
            this.button_XRaysOn1.Size = new System.Drawing.Size(159, 40);
            this.button_XRaysOn1.TabIndex = 0;
            this.button_XRaysOn1.TabStop = false;
            this.button_XRaysOn1.Text = "XRay Enable";
            this.button_XRaysOn1.UseVisualStyleBackColor = false;
            this.button_XRaysOn1.Click += new System.EventHandler(this.button_XRaysOn1_Click);
            // 
            // label_Power
            // 
            this.label_Power.AutoSize = true;
            this.label_Power.Location = new System.Drawing.Point(129, 7);
            this.label_Power.Name = "label_Power";
            this.label_Power.Size = new System.Drawing.Size(47, 17);
            this.label_Power.TabIndex = 18;
            this.label_Power.Text = "Power";
            // 
            // timer1_On
            // 
            this.timer1_On.Tick += new System.EventHandler(this.timer1_On_Tick);
            // 
            // timer1_Off
            // 
            this.timer1_Off.Tick += new System.EventHandler(this.timer1_Off_Tick);
            // 
            // textBox_TimerOn1
            // 
            this.textBox_TimerOn1.Enabled = false;
            this.textBox_TimerOn1.Location = new System.Drawing.Point(3, 26);
            this.textBox_TimerOn1.Name = "textBox_TimerOn1";
            this.textBox_TimerOn1.Size = new System.Drawing.Size(49, 23);
            this.textBox_TimerOn1.TabIndex = 0;
            this.textBox_TimerOn1.TabStop = false;
            // 
            // textBox_TimerOff1
            // 
            this.textBox_TimerOff1.Enabled = false;
            this.textBox_TimerOff1.Location = new System.Drawing.Point(55, 26);
            this.textBox_TimerOff1.Name = "textBox_TimerOff1";
            this.textBox_TimerOff1.Size = new System.Drawing.Size(47, 23);
            this.textBox_TimerOff1.TabIndex = 0;
            this.textBox_TimerOff1.TabStop = false;
            // 
            // label_timerOn
            // 
            this.label_timerOn.AutoSize = true;
            this.label_timerOn.Location = new System.Drawing.Point(2, 7);
            this.label_timerOn.Name = "label_timerOn";
            this.label_timerOn.Size = new System.Drawing.Size(55, 17);
            this.label_timerOn.TabIndex = 30;
            this.label_timerOn.Text = "On Sec";
            // 
            // label_timerOff
            // 
            this.label_timerOff.AutoSize = true;
            this.label_timerOff.Location = new System.Drawing.Point(56, 7);
            this.label_timerOff.Name = "label_timerOff";
            this.label_timerOff.Size = new System.Drawing.Size(55, 17);
            this.label_timerOff.TabIndex = 30;
            this.label_timerOff.Text = "Off Sec";
            // 
            // button_timerOnOff1
            // 
            this.button_timerOnOff1.Enabled = false;
            this.button_timerOnOff1.Location = new System.Drawing.Point(105, 24);
            this.button_timerOnOff1.Name = "button_timerOnOff1";
            this.button_timerOnOff1.Size = new System.Drawing.Size(71, 25);
            this.button_timerOnOff1.TabIndex = 0;
            this.button_timerOnOff1.TabStop = false;
            this.button_timerOnOff1.Text = "Timer Off";
            this.button_timerOnOff1.UseVisualStyleBackColor = true;
            this.button_timerOnOff1.Click += new System.EventHandler(this.button_timerOnOff1_Click);
            // 
            // textBox_tubenumber1
            // 
            this.textBox_tubenumber1.Location = new System.Drawing.Point(2, 64);
            this.textBox_tubenumber1.Name = "textBox_tubenumber1";
            this.textBox_tubenumber1.Size = new System.Drawing.Size(49, 23);
            this.textBox_tubenumber1.TabIndex = 0;
            this.textBox_tubenumber1.TabStop = false;
            // 
            // label_TubeNumber
            // 
            this.label_TubeNumber.AutoSize = true;
            this.label_TubeNumber.Location = new System.Drawing.Point(6, 49);
            this.label_TubeNumber.Name = "label_TubeNumber";
            this.label_TubeNumber.Size = new System.Drawing.Size(41, 17);
            this.label_TubeNumber.TabIndex = 34;
            this.label_TubeNumber.Text = "Tube";
            // 
            // textBox_writeinterval1
            // 
            this.textBox_writeinterval1.Location = new System.Drawing.Point(55, 64);
            this.textBox_writeinterval1.Name = "textBox_writeinterval1";
            this.textBox_writeinterval1.Size = new System.Drawing.Size(47, 23);
            this.textBox_writeinterval1.TabIndex = 0;
            this.textBox_writeinterval1.TabStop = false;
            // 
            // label_writeincrement
            // 
            this.label_writeincrement.AutoSize = true;
            this.label_writeincrement.Location = new System.Drawing.Point(52, 49);
            this.label_writeincrement.Name = "label_writeincrement";
            this.label_writeincrement.Size = new System.Drawing.Size(54, 17);
            this.label_writeincrement.TabIndex = 36;
            this.label_writeincrement.Text = "Interval";
            // 
            // button_datalogging1
            // 
            this.button_datalogging1.BackColor = System.Drawing.Color.Tan;
            this.button_datalogging1.Enabled = false;
            this.button_datalogging1.Location = new System.Drawing.Point(105, 62);
            this.button_datalogging1.Name = "button_datalogging1";
            this.button_datalogging1.Size = new System.Drawing.Size(70, 25);
            this.button_datalogging1.TabIndex = 0;
            this.button_datalogging1.TabStop = false;
            this.button_datalogging1.Text = "Log Off";
            this.button_datalogging1.UseVisualStyleBackColor = true;
            this.button_datalogging1.Click += new System.EventHandler(this.button_datalogging1_Click);
            // 
            // timer1_datalog
            // 
            this.timer1_datalog.Interval = 60000;
            this.timer1_datalog.Tick += new System.EventHandler(this.timer1_datalog_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Tan;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label_UAState);
            this.panel1.Controls.Add(this.label_KVState);
            this.panel1.Controls.Add(this.button_USBOverride);
            this.panel1.Controls.Add(this.button_spi);
            this.panel1.Controls.Add(this.button_i2c);
            this.panel1.Controls.Add(this.button_analog);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Location = new System.Drawing.Point(4, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(211, 373);
            this.panel1.TabIndex = 41;
            // 
            // label_UAState
            // 
            this.label_UAState.AutoSize = true;
            this.label_UAState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UAState.Location = new System.Drawing.Point(135, 32);
            this.label_UAState.Name = "label_UAState";
            this.label_UAState.Size = new System.Drawing.Size(37, 13);
            this.label_UAState.TabIndex = 0;
            this.label_UAState.Text = "UA ??";
            // 
            // label_KVState
            // 
            this.label_KVState.AutoSize = true;
            this.label_KVState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_KVState.Location = new System.Drawing.Point(135, 13);
            this.label_KVState.Name = "label_KVState";
            this.label_KVState.Size = new System.Drawing.Size(36, 13);
            this.label_KVState.TabIndex = 0;
            this.label_KVState.Text = "KV ??";
            // 
            // button_USBOverride
            // 
            this.button_USBOverride.Location = new System.Drawing.Point(13, 12);
            this.button_USBOverride.Name = "button_USBOverride";
            this.button_USBOverride.Size = new System.Drawing.Size(105, 33);
            this.button_USBOverride.TabIndex = 0;
            this.button_USBOverride.TabStop = false;
            this.button_USBOverride.Text = "USB Override";
            this.button_USBOverride.UseVisualStyleBackColor = true;
            this.button_USBOverride.Click += new System.EventHandler(this.button_USBOverride_Click);
            // 
            // button_spi
            // 
            this.button_spi.Location = new System.Drawing.Point(147, 58);
            this.button_spi.Name = "button_spi";
            this.button_spi.Size = new System.Drawing.Size(49, 39);
            this.button_spi.TabIndex = 0;
            this.button_spi.TabStop = false;
            this.button_spi.Text = "SPI";
            this.button_spi.UseVisualStyleBackColor = true;
            this.button_spi.Click += new System.EventHandler(this.button_spi_Click);
            // 
            // button_i2c
            // 
            this.button_i2c.Location = new System.Drawing.Point(94, 58);
            this.button_i2c.Name = "button_i2c";
            this.button_i2c.Size = new System.Drawing.Size(48, 39);
            this.button_i2c.TabIndex = 0;
            this.button_i2c.TabStop = false;
            this.button_i2c.Text = "I2C";
            this.button_i2c.UseVisualStyleBackColor = true;
            this.button_i2c.Click += new System.EventHandler(this.button_i2c_Click);
            // 
            // button_analog
            // 
            this.button_analog.Location = new System.Drawing.Point(13, 58);
            this.button_analog.Name = "button_analog";
            this.button_analog.Size = new System.Drawing.Size(75, 39);
            this.button_analog.TabIndex = 0;
            this.button_analog.TabStop = false;
            this.button_analog.Text = "ANALOG";
            this.button_analog.UseVisualStyleBackColor = true;
            this.button_analog.Click += new System.EventHandler(this.button_analog_Click);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.button_LockOut);
            this.panel4.Controls.Add(this.numericUpDown_SetUA);
            this.panel4.Controls.Add(this.numericUpDown_SetKV);
            this.panel4.Controls.Add(this.textBox_MonI);
            this.panel4.Controls.Add(this.textBox_PowerVal);
            this.panel4.Controls.Add(this.textBox_MonV);
            this.panel4.Controls.Add(this.button_SendI1);
            this.panel4.Controls.Add(this.button_XRaysOn1);
            this.panel4.Controls.Add(this.button_SendV1);
            this.panel4.Controls.Add(this.label_SetI);
            this.panel4.Controls.Add(this.label_MonV);
            this.panel4.Controls.Add(this.label_MonI);
            this.panel4.Controls.Add(this.label_Power);
            this.panel4.Controls.Add(this.label_SetV);
            this.panel4.Location = new System.Drawing.Point(13, 104);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(183, 167);
            this.panel4.TabIndex = 51;
            // 
            // button_LockOut
            // 
            this.button_LockOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_LockOut.Location = new System.Drawing.Point(118, 80);
            this.button_LockOut.Name = "button_LockOut";
            this.button_LockOut.Size = new System.Drawing.Size(58, 34);
            this.button_LockOut.TabIndex = 0;
            this.button_LockOut.TabStop = false;
            this.button_LockOut.Text = "Locked";
            this.button_LockOut.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SetUA
            // 
            this.numericUpDown_SetUA.DecimalPlaces = 1;
            this.numericUpDown_SetUA.Enabled = false;
            this.numericUpDown_SetUA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_SetUA.Location = new System.Drawing.Point(63, 23);
            this.numericUpDown_SetUA.Maximum = new decimal(new int[] {
            1500,
            0,
            0,
            0});
            this.numericUpDown_SetUA.Name = "numericUpDown_SetUA";
            this.numericUpDown_SetUA.Size = new System.Drawing.Size(64, 23);
            this.numericUpDown_SetUA.TabIndex = 0;
            this.numericUpDown_SetUA.TabStop = false;
            this.numericUpDown_SetUA.ValueChanged += new System.EventHandler(this.numericUpDown_SetUA_ValueChanged);
            this.numericUpDown_SetUA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_SetUA_KeyDown);
            // 
            // numericUpDown_SetKV
            // 
            this.numericUpDown_SetKV.DecimalPlaces = 1;
            this.numericUpDown_SetKV.Enabled = false;
            this.numericUpDown_SetKV.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_SetKV.Location = new System.Drawing.Point(7, 23);
            this.numericUpDown_SetKV.Maximum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDown_SetKV.Name = "numericUpDown_SetKV";
            this.numericUpDown_SetKV.Size = new System.Drawing.Size(52, 23);
            this.numericUpDown_SetKV.TabIndex = 0;
            this.numericUpDown_SetKV.TabStop = false;
            this.numericUpDown_SetKV.ValueChanged += new System.EventHandler(this.numericUpDown_SetKV_ValueChanged);
            this.numericUpDown_SetKV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_SetKV_KeyDown);
            // 
            // textBox_MonI
            // 
            this.textBox_MonI.BackColor = System.Drawing.Color.Silver;
            this.textBox_MonI.Location = new System.Drawing.Point(60, 91);
            this.textBox_MonI.Name = "textBox_MonI";
            this.textBox_MonI.ReadOnly = true;
            this.textBox_MonI.Size = new System.Drawing.Size(56, 23);
            this.textBox_MonI.TabIndex = 0;
            this.textBox_MonI.TabStop = false;
            // 
            // textBox_PowerVal
            // 
            this.textBox_PowerVal.BackColor = System.Drawing.Color.Silver;
            this.textBox_PowerVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_PowerVal.Location = new System.Drawing.Point(133, 23);
            this.textBox_PowerVal.Name = "textBox_PowerVal";
            this.textBox_PowerVal.ReadOnly = true;
            this.textBox_PowerVal.Size = new System.Drawing.Size(36, 23);
            this.textBox_PowerVal.TabIndex = 0;
            this.textBox_PowerVal.TabStop = false;
            // 
            // textBox_MonV
            // 
            this.textBox_MonV.BackColor = System.Drawing.Color.Silver;
            this.textBox_MonV.Location = new System.Drawing.Point(7, 91);
            this.textBox_MonV.Name = "textBox_MonV";
            this.textBox_MonV.ReadOnly = true;
            this.textBox_MonV.Size = new System.Drawing.Size(49, 23);
            this.textBox_MonV.TabIndex = 0;
            this.textBox_MonV.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label_TimerCounter);
            this.panel3.Controls.Add(this.textBox_TimerOff1);
            this.panel3.Controls.Add(this.label_timerOn);
            this.panel3.Controls.Add(this.label_timerOff);
            this.panel3.Controls.Add(this.button_timerOnOff1);
            this.panel3.Controls.Add(this.textBox_tubenumber1);
            this.panel3.Controls.Add(this.label_TubeNumber);
            this.panel3.Controls.Add(this.textBox_TimerOn1);
            this.panel3.Controls.Add(this.textBox_writeinterval1);
            this.panel3.Controls.Add(this.label_writeincrement);
            this.panel3.Controls.Add(this.button_datalogging1);
            this.panel3.Location = new System.Drawing.Point(13, 269);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(183, 97);
            this.panel3.TabIndex = 50;
            // 
            // label_TimerCounter
            // 
            this.label_TimerCounter.AutoSize = true;
            this.label_TimerCounter.Location = new System.Drawing.Point(115, 4);
            this.label_TimerCounter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_TimerCounter.Name = "label_TimerCounter";
            this.label_TimerCounter.Size = new System.Drawing.Size(52, 17);
            this.label_TimerCounter.TabIndex = 37;
            this.label_TimerCounter.Text = "CNT: 0";
            // 
            // button_SerialNumStore
            // 
            this.button_SerialNumStore.Enabled = false;
            this.button_SerialNumStore.Location = new System.Drawing.Point(340, 323);
            this.button_SerialNumStore.Name = "button_SerialNumStore";
            this.button_SerialNumStore.Size = new System.Drawing.Size(60, 23);
            this.button_SerialNumStore.TabIndex = 53;
            this.button_SerialNumStore.Text = "Store";
            this.button_SerialNumStore.UseVisualStyleBackColor = true;
            this.button_SerialNumStore.Visible = false;
            this.button_SerialNumStore.Click += new System.EventHandler(this.button_SerialNumStore_Click);
            // 
            // textBox_SerialNum
            // 
            this.textBox_SerialNum.BackColor = System.Drawing.Color.Silver;
            this.textBox_SerialNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SerialNum.Location = new System.Drawing.Point(368, 246);
            this.textBox_SerialNum.Name = "textBox_SerialNum";
            this.textBox_SerialNum.ReadOnly = true;
            this.textBox_SerialNum.Size = new System.Drawing.Size(120, 23);
            this.textBox_SerialNum.TabIndex = 52;
            this.textBox_SerialNum.Visible = false;
            this.textBox_SerialNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_SerialNum_KeyPress);
            this.textBox_SerialNum.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_SerialNum_MouseDoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(371, 229);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 48;
            this.label5.Text = "5x5 Number";
            this.label5.Visible = false;
            // 
            // label_USBSerial
            // 
            this.label_USBSerial.AutoSize = true;
            this.label_USBSerial.Location = new System.Drawing.Point(60, 4);
            this.label_USBSerial.Name = "label_USBSerial";
            this.label_USBSerial.Size = new System.Drawing.Size(80, 17);
            this.label_USBSerial.TabIndex = 0;
            this.label_USBSerial.Text = "USB Serial:";
            // 
            // button_IntEERead
            // 
            this.button_IntEERead.Location = new System.Drawing.Point(595, 17);
            this.button_IntEERead.Name = "button_IntEERead";
            this.button_IntEERead.Size = new System.Drawing.Size(99, 23);
            this.button_IntEERead.TabIndex = 43;
            this.button_IntEERead.Text = "Int EE Read";
            this.button_IntEERead.UseVisualStyleBackColor = true;
            this.button_IntEERead.Visible = false;
            this.button_IntEERead.Click += new System.EventHandler(this.button_IntEERead_Click);
            // 
            // button_IntEEWrite
            // 
            this.button_IntEEWrite.Location = new System.Drawing.Point(700, 18);
            this.button_IntEEWrite.Name = "button_IntEEWrite";
            this.button_IntEEWrite.Size = new System.Drawing.Size(92, 23);
            this.button_IntEEWrite.TabIndex = 44;
            this.button_IntEEWrite.Text = "Int EE Write";
            this.button_IntEEWrite.UseVisualStyleBackColor = true;
            this.button_IntEEWrite.Visible = false;
            this.button_IntEEWrite.Click += new System.EventHandler(this.button_IntEEWrite_Click);
            // 
            // button_ExtEERead
            // 
            this.button_ExtEERead.Location = new System.Drawing.Point(987, 19);
            this.button_ExtEERead.Name = "button_ExtEERead";
            this.button_ExtEERead.Size = new System.Drawing.Size(95, 23);
            this.button_ExtEERead.TabIndex = 45;
            this.button_ExtEERead.Text = "Ext EE Read";
            this.button_ExtEERead.UseVisualStyleBackColor = true;
            this.button_ExtEERead.Visible = false;
            this.button_ExtEERead.Click += new System.EventHandler(this.button_ExtEERead_Click);
            // 
            // button_ExtEEWrite
            // 
            this.button_ExtEEWrite.Location = new System.Drawing.Point(1088, 19);
            this.button_ExtEEWrite.Name = "button_ExtEEWrite";
            this.button_ExtEEWrite.Size = new System.Drawing.Size(94, 23);
            this.button_ExtEEWrite.TabIndex = 46;
            this.button_ExtEEWrite.Text = "Ext EE Write";
            this.button_ExtEEWrite.UseVisualStyleBackColor = true;
            this.button_ExtEEWrite.Visible = false;
            this.button_ExtEEWrite.Click += new System.EventHandler(this.button_ExtEEWrite_Click);
            // 
            // textBox_EEAddress
            // 
            this.textBox_EEAddress.Location = new System.Drawing.Point(674, 74);
            this.textBox_EEAddress.Name = "textBox_EEAddress";
            this.textBox_EEAddress.Size = new System.Drawing.Size(100, 23);
            this.textBox_EEAddress.TabIndex = 47;
            this.textBox_EEAddress.Visible = false;
            // 
            // textBox_EEData
            // 
            this.textBox_EEData.Location = new System.Drawing.Point(801, 74);
            this.textBox_EEData.Name = "textBox_EEData";
            this.textBox_EEData.Size = new System.Drawing.Size(100, 23);
            this.textBox_EEData.TabIndex = 48;
            this.textBox_EEData.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(671, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 49;
            this.label1.Text = "Address";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(798, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 17);
            this.label2.TabIndex = 50;
            this.label2.Text = "Data";
            this.label2.Visible = false;
            // 
            // textBox_IntEEData
            // 
            this.textBox_IntEEData.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_IntEEData.Location = new System.Drawing.Point(636, 150);
            this.textBox_IntEEData.Multiline = true;
            this.textBox_IntEEData.Name = "textBox_IntEEData";
            this.textBox_IntEEData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_IntEEData.Size = new System.Drawing.Size(515, 291);
            this.textBox_IntEEData.TabIndex = 51;
            this.textBox_IntEEData.Visible = false;
            // 
            // button_IntEEReadAll
            // 
            this.button_IntEEReadAll.Location = new System.Drawing.Point(636, 106);
            this.button_IntEEReadAll.Name = "button_IntEEReadAll";
            this.button_IntEEReadAll.Size = new System.Drawing.Size(112, 23);
            this.button_IntEEReadAll.TabIndex = 53;
            this.button_IntEEReadAll.Text = "Int EE ReadAll";
            this.button_IntEEReadAll.UseVisualStyleBackColor = true;
            this.button_IntEEReadAll.Visible = false;
            this.button_IntEEReadAll.Click += new System.EventHandler(this.button_IntEEReadAll_Click);
            // 
            // button_ExtIDReadAll
            // 
            this.button_ExtIDReadAll.Location = new System.Drawing.Point(754, 106);
            this.button_ExtIDReadAll.Name = "button_ExtIDReadAll";
            this.button_ExtIDReadAll.Size = new System.Drawing.Size(107, 23);
            this.button_ExtIDReadAll.TabIndex = 54;
            this.button_ExtIDReadAll.Text = "Ext ID ReadAll";
            this.button_ExtIDReadAll.UseVisualStyleBackColor = true;
            this.button_ExtIDReadAll.Visible = false;
            this.button_ExtIDReadAll.Click += new System.EventHandler(this.button_ExtIDReadAll_Click);
            // 
            // button_ExtEEReadAll
            // 
            this.button_ExtEEReadAll.Location = new System.Drawing.Point(1068, 49);
            this.button_ExtEEReadAll.Name = "button_ExtEEReadAll";
            this.button_ExtEEReadAll.Size = new System.Drawing.Size(131, 23);
            this.button_ExtEEReadAll.TabIndex = 55;
            this.button_ExtEEReadAll.Text = "Ext EE DownLoad";
            this.button_ExtEEReadAll.UseVisualStyleBackColor = true;
            this.button_ExtEEReadAll.Visible = false;
            this.button_ExtEEReadAll.Click += new System.EventHandler(this.button_ExtEEReadAll_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(653, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 17);
            this.label3.TabIndex = 56;
            this.label3.Text = "0x";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(780, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 17);
            this.label4.TabIndex = 56;
            this.label4.Text = "0x";
            this.label4.Visible = false;
            // 
            // button_ExtEEIDRead
            // 
            this.button_ExtEEIDRead.Location = new System.Drawing.Point(796, 18);
            this.button_ExtEEIDRead.Name = "button_ExtEEIDRead";
            this.button_ExtEEIDRead.Size = new System.Drawing.Size(90, 23);
            this.button_ExtEEIDRead.TabIndex = 57;
            this.button_ExtEEIDRead.Text = "Ext ID Read";
            this.button_ExtEEIDRead.UseVisualStyleBackColor = true;
            this.button_ExtEEIDRead.Visible = false;
            this.button_ExtEEIDRead.Click += new System.EventHandler(this.button_ExtEEIDRead_Click);
            // 
            // button_ExtEEIDWrite
            // 
            this.button_ExtEEIDWrite.Location = new System.Drawing.Point(892, 19);
            this.button_ExtEEIDWrite.Name = "button_ExtEEIDWrite";
            this.button_ExtEEIDWrite.Size = new System.Drawing.Size(89, 23);
            this.button_ExtEEIDWrite.TabIndex = 58;
            this.button_ExtEEIDWrite.Text = "Ext ID Write";
            this.button_ExtEEIDWrite.UseVisualStyleBackColor = true;
            this.button_ExtEEIDWrite.Visible = false;
            this.button_ExtEEIDWrite.Click += new System.EventHandler(this.button_ExtEEIDWrite_Click);
            // 
            // button_ExtEEPageRead
            // 
            this.button_ExtEEPageRead.Location = new System.Drawing.Point(924, 49);
            this.button_ExtEEPageRead.Name = "button_ExtEEPageRead";
            this.button_ExtEEPageRead.Size = new System.Drawing.Size(138, 23);
            this.button_ExtEEPageRead.TabIndex = 59;
            this.button_ExtEEPageRead.Text = "Ext EE Page Read";
            this.button_ExtEEPageRead.UseVisualStyleBackColor = true;
            this.button_ExtEEPageRead.Visible = false;
            this.button_ExtEEPageRead.Click += new System.EventHandler(this.button_ExtEEPageRead_Click);
            // 
            // textBox_EEPageStart
            // 
            this.textBox_EEPageStart.Location = new System.Drawing.Point(924, 94);
            this.textBox_EEPageStart.Name = "textBox_EEPageStart";
            this.textBox_EEPageStart.Size = new System.Drawing.Size(100, 23);
            this.textBox_EEPageStart.TabIndex = 60;
            this.textBox_EEPageStart.Visible = false;
            // 
            // textBox_NumofPages
            // 
            this.textBox_NumofPages.Location = new System.Drawing.Point(1051, 94);
            this.textBox_NumofPages.Name = "textBox_NumofPages";
            this.textBox_NumofPages.Size = new System.Drawing.Size(100, 23);
            this.textBox_NumofPages.TabIndex = 61;
            this.textBox_NumofPages.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(921, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 17);
            this.label6.TabIndex = 62;
            this.label6.Text = "Page Start";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1048, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 17);
            this.label7.TabIndex = 63;
            this.label7.Text = "Page Count";
            this.label7.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(921, 120);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(210, 17);
            this.label8.TabIndex = 64;
            this.label8.Text = "256 bytes per page 1024 pages";
            this.label8.Visible = false;
            // 
            // textBox_Temp
            // 
            this.textBox_Temp.Location = new System.Drawing.Point(56, 423);
            this.textBox_Temp.Name = "textBox_Temp";
            this.textBox_Temp.Size = new System.Drawing.Size(49, 23);
            this.textBox_Temp.TabIndex = 0;
            this.textBox_Temp.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 425);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 68;
            this.label10.Text = "Temp";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(349, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 17);
            this.label11.TabIndex = 69;
            this.label11.Text = "TUBE INFORMATION";
            this.label11.Visible = false;
            // 
            // textBox_TubePartNumber
            // 
            this.textBox_TubePartNumber.Location = new System.Drawing.Point(287, 79);
            this.textBox_TubePartNumber.Name = "textBox_TubePartNumber";
            this.textBox_TubePartNumber.Size = new System.Drawing.Size(75, 23);
            this.textBox_TubePartNumber.TabIndex = 71;
            this.textBox_TubePartNumber.Visible = false;
            // 
            // textBox_TubeManuDate
            // 
            this.textBox_TubeManuDate.Location = new System.Drawing.Point(368, 79);
            this.textBox_TubeManuDate.Name = "textBox_TubeManuDate";
            this.textBox_TubeManuDate.Size = new System.Drawing.Size(63, 23);
            this.textBox_TubeManuDate.TabIndex = 72;
            this.textBox_TubeManuDate.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(296, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(64, 13);
            this.label12.TabIndex = 73;
            this.label12.Text = "Tube Part #";
            this.label12.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(367, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 13);
            this.label13.TabIndex = 73;
            this.label13.Text = "Manu Date";
            this.label13.Visible = false;
            // 
            // textBox_TubeTargetType
            // 
            this.textBox_TubeTargetType.Location = new System.Drawing.Point(125, 526);
            this.textBox_TubeTargetType.Name = "textBox_TubeTargetType";
            this.textBox_TubeTargetType.Size = new System.Drawing.Size(40, 23);
            this.textBox_TubeTargetType.TabIndex = 74;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(36, 529);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 16);
            this.label14.TabIndex = 73;
            this.label14.Text = "Target Type";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(367, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 73;
            this.label15.Text = "Target Thick nm";
            this.label15.Visible = false;
            // 
            // textBox_TubeThickness
            // 
            this.textBox_TubeThickness.Location = new System.Drawing.Point(368, 118);
            this.textBox_TubeThickness.Name = "textBox_TubeThickness";
            this.textBox_TubeThickness.Size = new System.Drawing.Size(63, 23);
            this.textBox_TubeThickness.TabIndex = 75;
            this.textBox_TubeThickness.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(298, 144);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 13);
            this.label16.TabIndex = 73;
            this.label16.Text = "HW Rev";
            this.label16.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(367, 144);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 73;
            this.label17.Text = "FW Rev";
            this.label17.Visible = false;
            // 
            // textBox_HardWareRev
            // 
            this.textBox_HardWareRev.Location = new System.Drawing.Point(299, 160);
            this.textBox_HardWareRev.Name = "textBox_HardWareRev";
            this.textBox_HardWareRev.Size = new System.Drawing.Size(63, 23);
            this.textBox_HardWareRev.TabIndex = 76;
            this.textBox_HardWareRev.Visible = false;
            // 
            // textBox_FirmWareRev
            // 
            this.textBox_FirmWareRev.Location = new System.Drawing.Point(368, 160);
            this.textBox_FirmWareRev.Name = "textBox_FirmWareRev";
            this.textBox_FirmWareRev.Size = new System.Drawing.Size(63, 23);
            this.textBox_FirmWareRev.TabIndex = 77;
            this.textBox_FirmWareRev.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(298, 186);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(52, 13);
            this.label18.TabIndex = 73;
            this.label18.Text = "Boot Rev";
            this.label18.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(367, 186);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(46, 13);
            this.label19.TabIndex = 73;
            this.label19.Text = "I2C Rev";
            this.label19.Visible = false;
            // 
            // textBox_BootLoadRev
            // 
            this.textBox_BootLoadRev.Location = new System.Drawing.Point(301, 203);
            this.textBox_BootLoadRev.Name = "textBox_BootLoadRev";
            this.textBox_BootLoadRev.Size = new System.Drawing.Size(61, 23);
            this.textBox_BootLoadRev.TabIndex = 78;
            this.textBox_BootLoadRev.Visible = false;
            // 
            // textBox_I2CRev
            // 
            this.textBox_I2CRev.Location = new System.Drawing.Point(368, 203);
            this.textBox_I2CRev.Name = "textBox_I2CRev";
            this.textBox_I2CRev.Size = new System.Drawing.Size(63, 23);
            this.textBox_I2CRev.TabIndex = 79;
            this.textBox_I2CRev.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(298, 229);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 13);
            this.label20.TabIndex = 73;
            this.label20.Text = "SPI Rev";
            this.label20.Visible = false;
            // 
            // textBox_SPIRev
            // 
            this.textBox_SPIRev.Location = new System.Drawing.Point(301, 246);
            this.textBox_SPIRev.Name = "textBox_SPIRev";
            this.textBox_SPIRev.Size = new System.Drawing.Size(61, 23);
            this.textBox_SPIRev.TabIndex = 80;
            this.textBox_SPIRev.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(300, 272);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 13);
            this.label21.TabIndex = 73;
            this.label21.Text = "Control Mode";
            this.label21.Visible = false;
            // 
            // textBox_ControlType
            // 
            this.textBox_ControlType.Location = new System.Drawing.Point(303, 289);
            this.textBox_ControlType.Name = "textBox_ControlType";
            this.textBox_ControlType.Size = new System.Drawing.Size(60, 23);
            this.textBox_ControlType.TabIndex = 81;
            this.textBox_ControlType.Visible = false;
            // 
            // label_EEPROM_Programmed
            // 
            this.label_EEPROM_Programmed.AutoSize = true;
            this.label_EEPROM_Programmed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_EEPROM_Programmed.Location = new System.Drawing.Point(298, 44);
            this.label_EEPROM_Programmed.Name = "label_EEPROM_Programmed";
            this.label_EEPROM_Programmed.Size = new System.Drawing.Size(142, 13);
            this.label_EEPROM_Programmed.TabIndex = 82;
            this.label_EEPROM_Programmed.Text = "EEPROM Programmed?       ";
            this.label_EEPROM_Programmed.Visible = false;
            // 
            // textBox_PullUpMode
            // 
            this.textBox_PullUpMode.Location = new System.Drawing.Point(370, 289);
            this.textBox_PullUpMode.Name = "textBox_PullUpMode";
            this.textBox_PullUpMode.Size = new System.Drawing.Size(61, 23);
            this.textBox_PullUpMode.TabIndex = 83;
            this.textBox_PullUpMode.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(370, 272);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(71, 13);
            this.label22.TabIndex = 73;
            this.label22.Text = "Pull Up Mode";
            this.label22.Visible = false;
            // 
            // textBox_KVAvg
            // 
            this.textBox_KVAvg.Location = new System.Drawing.Point(295, 373);
            this.textBox_KVAvg.Name = "textBox_KVAvg";
            this.textBox_KVAvg.Size = new System.Drawing.Size(100, 23);
            this.textBox_KVAvg.TabIndex = 84;
            this.textBox_KVAvg.Visible = false;
            // 
            // textBox_UAAvg
            // 
            this.textBox_UAAvg.Location = new System.Drawing.Point(410, 373);
            this.textBox_UAAvg.Name = "textBox_UAAvg";
            this.textBox_UAAvg.Size = new System.Drawing.Size(100, 23);
            this.textBox_UAAvg.TabIndex = 85;
            this.textBox_UAAvg.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(298, 354);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 17);
            this.label23.TabIndex = 86;
            this.label23.Text = "KV Diff";
            this.label23.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(412, 354);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(52, 17);
            this.label24.TabIndex = 87;
            this.label24.Text = "UA Diff";
            this.label24.Visible = false;
            // 
            // textBox_EventIdx
            // 
            this.textBox_EventIdx.Location = new System.Drawing.Point(436, 320);
            this.textBox_EventIdx.Name = "textBox_EventIdx";
            this.textBox_EventIdx.Size = new System.Drawing.Size(100, 23);
            this.textBox_EventIdx.TabIndex = 88;
            this.textBox_EventIdx.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(433, 300);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(81, 17);
            this.label25.TabIndex = 89;
            this.label25.Text = "Event Index";
            this.label25.Visible = false;
            // 
            // textBox_MaxKVDiff
            // 
            this.textBox_MaxKVDiff.Location = new System.Drawing.Point(299, 423);
            this.textBox_MaxKVDiff.Name = "textBox_MaxKVDiff";
            this.textBox_MaxKVDiff.Size = new System.Drawing.Size(100, 23);
            this.textBox_MaxKVDiff.TabIndex = 90;
            this.textBox_MaxKVDiff.Visible = false;
            // 
            // textBox_MaxUADiff
            // 
            this.textBox_MaxUADiff.Location = new System.Drawing.Point(410, 423);
            this.textBox_MaxUADiff.Name = "textBox_MaxUADiff";
            this.textBox_MaxUADiff.Size = new System.Drawing.Size(100, 23);
            this.textBox_MaxUADiff.TabIndex = 91;
            this.textBox_MaxUADiff.Visible = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(296, 403);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 17);
            this.label26.TabIndex = 92;
            this.label26.Text = "Max KV Diff";
            this.label26.Visible = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(412, 403);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(81, 17);
            this.label27.TabIndex = 93;
            this.label27.Text = "Max UA Diff";
            this.label27.Visible = false;
            // 
            // checkBox_USBAutoShutDown
            // 
            this.checkBox_USBAutoShutDown.AutoSize = true;
            this.checkBox_USBAutoShutDown.Checked = true;
            this.checkBox_USBAutoShutDown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_USBAutoShutDown.Location = new System.Drawing.Point(12, 472);
            this.checkBox_USBAutoShutDown.Name = "checkBox_USBAutoShutDown";
            this.checkBox_USBAutoShutDown.Size = new System.Drawing.Size(148, 21);
            this.checkBox_USBAutoShutDown.TabIndex = 0;
            this.checkBox_USBAutoShutDown.TabStop = false;
            this.checkBox_USBAutoShutDown.Text = "USBAutoShutDown";
            this.checkBox_USBAutoShutDown.UseVisualStyleBackColor = true;
            this.checkBox_USBAutoShutDown.CheckedChanged += new System.EventHandler(this.checkBox_USBAutoShutDown_CheckedChanged);
            // 
            // textBox_USBShutDownTime
            // 
            this.textBox_USBShutDownTime.Location = new System.Drawing.Point(125, 497);
            this.textBox_USBShutDownTime.MaxLength = 255;
            this.textBox_USBShutDownTime.Name = "textBox_USBShutDownTime";
            this.textBox_USBShutDownTime.Size = new System.Drawing.Size(40, 23);
            this.textBox_USBShutDownTime.TabIndex = 0;
            this.textBox_USBShutDownTime.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 500);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 17);
            this.label9.TabIndex = 96;
            this.label9.Text = "Shut Down Delay";
            // 
            // button_USBShutDownDelay
            // 
            this.button_USBShutDownDelay.Location = new System.Drawing.Point(171, 497);
            this.button_USBShutDownDelay.Name = "button_USBShutDownDelay";
            this.button_USBShutDownDelay.Size = new System.Drawing.Size(44, 23);
            this.button_USBShutDownDelay.TabIndex = 0;
            this.button_USBShutDownDelay.TabStop = false;
            this.button_USBShutDownDelay.Text = "SET";
            this.button_USBShutDownDelay.UseVisualStyleBackColor = true;
            this.button_USBShutDownDelay.Click += new System.EventHandler(this.button_USBShutDownDelay_Click);
            // 
            // label_FWVers
            // 
            this.label_FWVers.AutoSize = true;
            this.label_FWVers.Location = new System.Drawing.Point(74, 21);
            this.label_FWVers.Name = "label_FWVers";
            this.label_FWVers.Size = new System.Drawing.Size(66, 17);
            this.label_FWVers.TabIndex = 0;
            this.label_FWVers.Text = "FW Vers:";
            // 
            // checkBox_SpaceBarXRayEnable
            // 
            this.checkBox_SpaceBarXRayEnable.AutoSize = true;
            this.checkBox_SpaceBarXRayEnable.Location = new System.Drawing.Point(12, 451);
            this.checkBox_SpaceBarXRayEnable.Name = "checkBox_SpaceBarXRayEnable";
            this.checkBox_SpaceBarXRayEnable.Size = new System.Drawing.Size(175, 21);
            this.checkBox_SpaceBarXRayEnable.TabIndex = 0;
            this.checkBox_SpaceBarXRayEnable.TabStop = false;
            this.checkBox_SpaceBarXRayEnable.Text = "SpaceBar XRay Enable";
            this.checkBox_SpaceBarXRayEnable.UseVisualStyleBackColor = true;
            this.checkBox_SpaceBarXRayEnable.CheckedChanged += new System.EventHandler(this.checkBox_SpaceBarXRayEnable_CheckedChanged);
            // 
            // label_Focus
            // 
            this.label_Focus.AutoSize = true;
            this.label_Focus.Location = new System.Drawing.Point(152, 427);
            this.label_Focus.Name = "label_Focus";
            this.label_Focus.Size = new System.Drawing.Size(0, 17);
            this.label_Focus.TabIndex = 0;
            // 
            // button_SetTargetType
            // 
            this.button_SetTargetType.Location = new System.Drawing.Point(171, 526);
            this.button_SetTargetType.Name = "button_SetTargetType";
            this.button_SetTargetType.Size = new System.Drawing.Size(44, 23);
            this.button_SetTargetType.TabIndex = 97;
            this.button_SetTargetType.Text = "SET";
            this.button_SetTargetType.UseVisualStyleBackColor = true;
            this.button_SetTargetType.Click += new System.EventHandler(this.button_SetTargetType_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(304, 482);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 17);
            this.label28.TabIndex = 98;
            this.label28.Text = "Max KV";
            this.label28.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(385, 482);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(56, 17);
            this.label29.TabIndex = 98;
            this.label29.Text = "Max UA";
            this.label29.Visible = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(467, 482);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(89, 17);
            this.label30.TabIndex = 98;
            this.label30.Text = "Max POWER";
            this.label30.Visible = false;
            // 
            // textBox_MAXKV
            // 
            this.textBox_MAXKV.Location = new System.Drawing.Point(306, 502);
            this.textBox_MAXKV.Name = "textBox_MAXKV";
            this.textBox_MAXKV.Size = new System.Drawing.Size(54, 23);
            this.textBox_MAXKV.TabIndex = 99;
            this.textBox_MAXKV.Visible = false;
            // 
            // textBox_MAXUA
            // 
            this.textBox_MAXUA.Location = new System.Drawing.Point(388, 502);
            this.textBox_MAXUA.Name = "textBox_MAXUA";
            this.textBox_MAXUA.Size = new System.Drawing.Size(53, 23);
            this.textBox_MAXUA.TabIndex = 100;
            this.textBox_MAXUA.Visible = false;
            // 
            // textBox_MAXPOWER
            // 
            this.textBox_MAXPOWER.Location = new System.Drawing.Point(470, 502);
            this.textBox_MAXPOWER.Name = "textBox_MAXPOWER";
            this.textBox_MAXPOWER.Size = new System.Drawing.Size(86, 23);
            this.textBox_MAXPOWER.TabIndex = 101;
            this.textBox_MAXPOWER.Visible = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(268, 505);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(32, 17);
            this.label31.TabIndex = 98;
            this.label31.Text = "Hex";
            this.label31.Visible = false;
            // 
            // textBox_MAXKVScaled
            // 
            this.textBox_MAXKVScaled.Location = new System.Drawing.Point(307, 531);
            this.textBox_MAXKVScaled.Name = "textBox_MAXKVScaled";
            this.textBox_MAXKVScaled.Size = new System.Drawing.Size(52, 23);
            this.textBox_MAXKVScaled.TabIndex = 102;
            this.textBox_MAXKVScaled.Visible = false;
            // 
            // textBox_MAXUAScaled
            // 
            this.textBox_MAXUAScaled.Location = new System.Drawing.Point(388, 531);
            this.textBox_MAXUAScaled.Name = "textBox_MAXUAScaled";
            this.textBox_MAXUAScaled.Size = new System.Drawing.Size(53, 23);
            this.textBox_MAXUAScaled.TabIndex = 103;
            this.textBox_MAXUAScaled.Visible = false;
            // 
            // textBox_MAXPOWERScaled
            // 
            this.textBox_MAXPOWERScaled.Location = new System.Drawing.Point(470, 531);
            this.textBox_MAXPOWERScaled.Name = "textBox_MAXPOWERScaled";
            this.textBox_MAXPOWERScaled.Size = new System.Drawing.Size(66, 23);
            this.textBox_MAXPOWERScaled.TabIndex = 104;
            this.textBox_MAXPOWERScaled.Visible = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(250, 534);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(51, 17);
            this.label32.TabIndex = 98;
            this.label32.Text = "Scaled";
            this.label32.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(358, 537);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(24, 17);
            this.label33.TabIndex = 98;
            this.label33.Text = "kV";
            this.label33.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(440, 537);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(25, 17);
            this.label34.TabIndex = 98;
            this.label34.Text = "uA";
            this.label34.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(542, 537);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 17);
            this.label35.TabIndex = 98;
            this.label35.Text = "Watts";
            this.label35.Visible = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(110, 426);
            this.label36.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(49, 17);
            this.label36.TabIndex = 105;
            this.label36.Text = "Cycles";
            // 
            // textBox_TimerCycles
            // 
            this.textBox_TimerCycles.Location = new System.Drawing.Point(155, 423);
            this.textBox_TimerCycles.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.textBox_TimerCycles.Name = "textBox_TimerCycles";
            this.textBox_TimerCycles.Size = new System.Drawing.Size(46, 23);
            this.textBox_TimerCycles.TabIndex = 106;
            this.textBox_TimerCycles.Text = "0";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(223, 584);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_TimerCycles);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.textBox_MAXPOWERScaled);
            this.Controls.Add(this.textBox_MAXUAScaled);
            this.Controls.Add(this.textBox_MAXKVScaled);
            this.Controls.Add(this.textBox_MAXPOWER);
            this.Controls.Add(this.textBox_MAXUA);
            this.Controls.Add(this.textBox_MAXKV);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.button_SetTargetType);
            this.Controls.Add(this.label_Focus);
            this.Controls.Add(this.checkBox_SpaceBarXRayEnable);
            this.Controls.Add(this.button_USBShutDownDelay);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_USBShutDownTime);
            this.Controls.Add(this.checkBox_USBAutoShutDown);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.textBox_MaxUADiff);
            this.Controls.Add(this.textBox_MaxKVDiff);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBox_EventIdx);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.textBox_UAAvg);
            this.Controls.Add(this.textBox_KVAvg);
            this.Controls.Add(this.textBox_PullUpMode);
            this.Controls.Add(this.label_EEPROM_Programmed);
            this.Controls.Add(this.textBox_ControlType);
            this.Controls.Add(this.textBox_SPIRev);
            this.Controls.Add(this.textBox_I2CRev);
            this.Controls.Add(this.button_SerialNumStore);
            this.Controls.Add(this.textBox_BootLoadRev);
            this.Controls.Add(this.textBox_FirmWareRev);
            this.Controls.Add(this.textBox_SerialNum);
            this.Controls.Add(this.textBox_HardWareRev);
            this.Controls.Add(this.textBox_TubeThickness);
            this.Controls.Add(this.textBox_TubeTargetType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.textBox_TubeManuDate);
            this.Controls.Add(this.textBox_TubePartNumber);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox_Temp);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_NumofPages);
            this.Controls.Add(this.textBox_EEPageStart);
            this.Controls.Add(this.button_ExtEEPageRead);
            this.Controls.Add(this.button_ExtEEIDWrite);
            this.Controls.Add(this.button_ExtEEIDRead);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_ExtEEReadAll);
            this.Controls.Add(this.button_ExtIDReadAll);
            this.Controls.Add(this.button_IntEEReadAll);
            this.Controls.Add(this.textBox_IntEEData);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_EEData);
            this.Controls.Add(this.textBox_EEAddress);
            this.Controls.Add(this.button_ExtEEWrite);
            this.Controls.Add(this.button_ExtEERead);
            this.Controls.Add(this.button_IntEEWrite);
            this.Controls.Add(this.button_IntEERead);
            this.Controls.Add(this.label_FWVers);
            this.Controls.Add(this.label_USBSerial);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnQuit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Text = "12 Watt Controller";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetUA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SetKV)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.Label label_MonV;
        private System.Windows.Forms.Label label_MonI;
        private System.Windows.Forms.Timer timer_MonVI;
        private System.Windows.Forms.Label label_SetV;
        private System.Windows.Forms.Label label_SetI;
        private System.Windows.Forms.Button button_SendV1;
        private System.Windows.Forms.Button button_SendI1;
        private System.Windows.Forms.Button button_XRaysOn1;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Timer timer1_On;
        private System.Windows.Forms.Timer timer1_Off;
        private System.Windows.Forms.TextBox textBox_TimerOn1;
        private System.Windows.Forms.TextBox textBox_TimerOff1;
        private System.Windows.Forms.Label label_timerOn;
        private System.Windows.Forms.Label label_timerOff;
        private System.Windows.Forms.Button button_timerOnOff1;
        private System.Windows.Forms.TextBox textBox_tubenumber1;
        private System.Windows.Forms.Label label_TubeNumber;
        private System.Windows.Forms.TextBox textBox_writeinterval1;
        private System.Windows.Forms.Label label_writeincrement;
        private System.Windows.Forms.Button button_datalogging1;
        private System.Windows.Forms.Timer timer1_datalog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_MonV;
        private System.Windows.Forms.TextBox textBox_MonI;
        private System.Windows.Forms.TextBox textBox_PowerVal;
        private System.Windows.Forms.NumericUpDown numericUpDown_SetUA;
        private System.Windows.Forms.NumericUpDown numericUpDown_SetKV;
        private System.Windows.Forms.TextBox textBox_SerialNum;
        private System.Windows.Forms.Button button_LockOut;
        private System.Windows.Forms.Button button_SerialNumStore;
        private System.Windows.Forms.Label label_USBSerial;
        private System.Windows.Forms.Button button_spi;
        private System.Windows.Forms.Button button_i2c;
        private System.Windows.Forms.Button button_analog;
        private System.Windows.Forms.Button button_IntEERead;
        private System.Windows.Forms.Button button_IntEEWrite;
        private System.Windows.Forms.Button button_ExtEERead;
        private System.Windows.Forms.Button button_ExtEEWrite;
        private System.Windows.Forms.TextBox textBox_EEAddress;
        private System.Windows.Forms.TextBox textBox_EEData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_IntEEData;
        private System.Windows.Forms.Button button_IntEEReadAll;
        private System.Windows.Forms.Button button_ExtIDReadAll;
        private System.Windows.Forms.Button button_ExtEEReadAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button_ExtEEIDRead;
        private System.Windows.Forms.Button button_ExtEEIDWrite;
        private System.Windows.Forms.Button button_ExtEEPageRead;
        private System.Windows.Forms.TextBox textBox_EEPageStart;
        private System.Windows.Forms.TextBox textBox_NumofPages;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox_Temp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox_TubePartNumber;
        private System.Windows.Forms.TextBox textBox_TubeManuDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox_TubeTargetType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_TubeThickness;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_HardWareRev;
        private System.Windows.Forms.TextBox textBox_FirmWareRev;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox_BootLoadRev;
        private System.Windows.Forms.TextBox textBox_I2CRev;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_SPIRev;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox_ControlType;
        private System.Windows.Forms.Label label_EEPROM_Programmed;
        private System.Windows.Forms.Button button_USBOverride;
        private System.Windows.Forms.Label label_UAState;
        private System.Windows.Forms.Label label_KVState;
        private System.Windows.Forms.TextBox textBox_PullUpMode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox_KVAvg;
        private System.Windows.Forms.TextBox textBox_UAAvg;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox_EventIdx;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_MaxKVDiff;
        private System.Windows.Forms.TextBox textBox_MaxUADiff;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBox_USBAutoShutDown;
        private System.Windows.Forms.TextBox textBox_USBShutDownTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_USBShutDownDelay;
        private System.Windows.Forms.Label label_FWVers;
        private System.Windows.Forms.CheckBox checkBox_SpaceBarXRayEnable;
        private System.Windows.Forms.Label label_Focus;
        private System.Windows.Forms.Button button_SetTargetType;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox_MAXKV;
        private System.Windows.Forms.TextBox textBox_MAXUA;
        private System.Windows.Forms.TextBox textBox_MAXPOWER;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox_MAXKVScaled;
        private System.Windows.Forms.TextBox textBox_MAXUAScaled;
        private System.Windows.Forms.TextBox textBox_MAXPOWERScaled;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox textBox_TimerCycles;
        private System.Windows.Forms.Label label_TimerCounter;
    }
}
