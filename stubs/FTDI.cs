// Stand-in for the FTDI D2XX driver and its FTD2XX_NET wrapper, which need the USB device and are
// served by no registry here. Only the members that Form1 calls. While the USB cable is attached
// it lists one device, the 12 W controller; each frame written goes to SimulatedBoard.Current and
// its reply waits in the receive queue.
using System;
using System.Collections.Generic;
using Stubs;

namespace FTD2XX_NET
{
    public class FTDI
    {
        /// <summary>
        /// The USB cable. It starts attached; tests and harnesses pull it and plug it in again.
        /// </summary>
        public static bool CableAttached = true;

        public const UInt32 CONTROLLER_ID = 0x277B07D1;
        public const string CONTROLLER_SERIAL_NUMBER = "12W00001";

        public enum FT_STATUS { FT_OK, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR }
        public enum FT_DATA_BITS { FT_BITS_8 = 8 }
        public enum FT_STOP_BITS { FT_STOP_BITS_1 = 0 }
        public enum FT_PARITY { FT_PARITY_NONE = 0 }
        public enum FT_FLOW_CONTROL { FT_FLOW_NONE = 0 }

        public class FT_DEVICE_INFO_NODE
        {
            public UInt32 ID;
            public string SerialNumber;
        }

        private bool is_open;
        private Queue<byte> receive_queue = new Queue<byte>();

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = CableAttached ? 1u : 0u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (!CableAttached)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            devicelist[0] = new FT_DEVICE_INFO_NODE { ID = CONTROLLER_ID, SerialNumber = CONTROLLER_SERIAL_NUMBER };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            if (!CableAttached || serialnumber != CONTROLLER_SERIAL_NUMBER)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            is_open = true;
            receive_queue.Clear();
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// FT_OK on an open device whose cable is still attached.
        /// </summary>
        private FT_STATUS Ready()
        {
            if (!is_open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            return CableAttached ? FT_STATUS.FT_OK : FT_STATUS.FT_IO_ERROR;
        }

        public FT_STATUS SetBaudRate(UInt32 BaudRate)
        {
            return Ready();
        }

        public FT_STATUS SetDataCharacteristics(FT_DATA_BITS DataBits, FT_STOP_BITS StopBits, FT_PARITY Parity)
        {
            return Ready();
        }

        public FT_STATUS SetTimeouts(UInt32 ReadTimeout, UInt32 WriteTimeout)
        {
            return Ready();
        }

        public FT_STATUS SetFlowControl(FT_FLOW_CONTROL FlowControl, byte Xon, byte Xoff)
        {
            return Ready();
        }

        public FT_STATUS Write(byte[] dataBuffer, Int32 numBytesToWrite, ref UInt32 numBytesWritten)
        {
            FT_STATUS status = Ready();
            if (status != FT_STATUS.FT_OK)
                return status;
            foreach (byte b in SimulatedBoard.Current.Handle(dataBuffer, numBytesToWrite))
                receive_queue.Enqueue(b);
            numBytesWritten = (UInt32)numBytesToWrite;
            return status;
        }

        public FT_STATUS GetRxBytesAvailable(ref UInt32 RxQueue)
        {
            RxQueue = (UInt32)receive_queue.Count;
            return Ready();
        }

        public FT_STATUS Read(byte[] dataBuffer, UInt32 numBytesToRead, ref UInt32 numBytesRead)
        {
            FT_STATUS status = Ready();
            numBytesRead = 0;
            while (status == FT_STATUS.FT_OK && numBytesRead < numBytesToRead && numBytesRead < dataBuffer.Length && receive_queue.Count > 0)
                dataBuffer[numBytesRead++] = receive_queue.Dequeue();
            return status;
        }

        public FT_STATUS Close()
        {
            if (!is_open)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            is_open = false;
            receive_queue.Clear();
            return FT_STATUS.FT_OK;
        }
    }
}
