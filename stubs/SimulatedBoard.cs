// Stand-in for the 12 W X-ray tube controller board, a device that cannot be had here. It answers
// each frame that Form1 sends, computed from the frame and the board's state, as
// shared/BOARD.md describes. The FTDI and Aardvark stand-ins both hand their frames to
// SimulatedBoard.Current.
using System;

namespace Stubs
{
    public class SimulatedBoard
    {
        /// <summary>
        /// The board on the other end of the USB cable and of the Aardvark adapter. A test puts a
        /// new board here to start from an erased one.
        /// </summary>
        public static SimulatedBoard Current = new SimulatedBoard();

        // memories, erased (0xFF) on a new board
        public byte[] InternalEeprom = Erased(256);
        public byte[] ExternalEeprom = Erased(262144);
        public byte[] IdMemory = Erased(256);

        // set points as 16-bit counts
        public UInt16 KvCount;
        public UInt16 UaCount;
        public bool Beam;
        /// <summary>
        /// Opened by a test or a harness. The beam stays off while it is open.
        /// </summary>
        public bool InterlockOpen;
        public bool UsbOverride;
        public bool UsbShutdown;
        public UInt16 UsbShutdownDelay;
        /// <summary>
        /// Counts the times the beam was switched on.
        /// </summary>
        public UInt32 EventIndex;
        /// <summary>
        /// The raw temperature count, 178 (25.0 C) on a new board. Set by a test or a harness.
        /// </summary>
        public UInt16 TemperatureRaw = 178;
        /// <summary>
        /// The kV and uA differences that the board reports. Set by a test or a harness.
        /// </summary>
        public UInt16 KvDifference;
        public UInt16 UaDifference;

        private const int TUBE_RECORD_SIZE = 0x14;

        private static byte[] Erased(int size)
        {
            byte[] memory = new byte[size];
            for (int i = 0; i < size; i++) memory[i] = 0xFF;
            return memory;
        }

        /// <summary>
        /// Takes a frame of count bytes, [0] 0x1B, [1] command, [2] payload length, [3..] payload,
        /// and returns the reply, [0] 0x1B, [1] the command echoed, [2] data length, [3..] data.
        /// Anything that is not a frame gets an empty reply.
        /// </summary>
        public byte[] Handle(byte[] frame, int count)
        {
            if (count < 3 || frame[0] != 0x1B)
                return new byte[0];

            byte[] p = new byte[frame[2]];
            Array.Copy(frame, 3, p, 0, Math.Min(p.Length, count - 3));

            if (InterlockOpen)
                Beam = false;

            switch (frame[1])
            {
                case 0x40: // SET_KV1
                    KvCount = (UInt16)(p[0] | p[1] << 8);
                    return Reply(frame[1], (byte)KvCount, (byte)(KvCount >> 8));
                case 0x41: // SET_UA1
                    UaCount = (UInt16)(p[0] | p[1] << 8);
                    return Reply(frame[1], (byte)UaCount, (byte)(UaCount >> 8));
                case 0x42: // XRAY_EN1
                case 0x5A: // beam off, sent by Quit
                    bool on = frame[1] == 0x42 && p[0] == 1 && !InterlockOpen;
                    if (on && !Beam)
                        EventIndex++;
                    Beam = on;
                    return Reply(frame[1], (byte)(Beam ? 1 : 0));
                case 0x43: // GET_ALL_SET_POINTS_HI
                    return Reply(frame[1], (byte)KvCount, (byte)(KvCount >> 8), (byte)UaCount, (byte)(UaCount >> 8), (byte)(Beam ? 1 : 0));
                case 0x80: // GET_ALL_GOOD_TO_GO_HI
                    // While the beam is on the monitored counts are the set points.
                    UInt16 kv = Beam ? KvCount : (UInt16)0;
                    UInt16 ua = Beam ? UaCount : (UInt16)0;
                    byte[] monitor = new byte[16];
                    monitor[0] = (byte)kv;
                    monitor[1] = (byte)(kv >> 8);
                    monitor[2] = (byte)ua;
                    monitor[3] = (byte)(ua >> 8);
                    monitor[4] = (byte)(InterlockOpen ? 1 : 0);
                    monitor[5] = (byte)TemperatureRaw;
                    monitor[6] = (byte)(TemperatureRaw >> 8);
                    monitor[7] = (byte)(Beam ? 1 : 0);
                    monitor[8] = (byte)(Beam ? 1 : 0);
                    monitor[9] = (byte)KvDifference;
                    monitor[10] = (byte)(KvDifference >> 8);
                    monitor[11] = (byte)UaDifference;
                    monitor[12] = (byte)(UaDifference >> 8);
                    monitor[13] = (byte)EventIndex;
                    monitor[14] = (byte)(EventIndex >> 8);
                    monitor[15] = (byte)(EventIndex >> 16);
                    return Reply(frame[1], monitor);
                case 0x82: // GET_ALL_TUBE_DATA_RR writes the record, then answers as 0x81
                    Array.Copy(p, InternalEeprom, Math.Min(p.Length, TUBE_RECORD_SIZE));
                    goto case 0x81;
                case 0x81: // GET_ALL_TUBE_DATA_HI
                    byte[] record = new byte[TUBE_RECORD_SIZE];
                    Array.Copy(InternalEeprom, record, TUBE_RECORD_SIZE);
                    return Reply(frame[1], record);
                case 0x70: // SET_CONTROL_MODE, kept as record byte 0x12
                    InternalEeprom[0x12] = p[0];
                    return Reply(frame[1], p[0]);
                case 0x72: // TURN_ON_USB_OVERRIDE
                    UsbOverride = p[0] == 1;
                    return Reply(frame[1], (byte)(UsbOverride ? 1 : 0));
                case 0x74: // SET_USB_SHUTDOWN_NOTIMER
                    UsbShutdown = p[0] == 1;
                    return Reply(frame[1], (byte)(UsbShutdown ? 1 : 0));
                case 0x76: // SET_USB_SHUTDOWN_TIMER, one byte or lo, hi
                    UsbShutdownDelay = (UInt16)(p.Length > 1 ? p[0] | p[1] << 8 : p[0]);
                    goto case 0x77;
                case 0x77: // GET_USB_SHUTDOWN_TIMER
                    return Reply(frame[1], (byte)UsbShutdownDelay, (byte)(UsbShutdownDelay >> 8));
                case 0x90: // INT_EE_READ
                case 0x91: // INT_EE_WRITE
                case 0x94: // INT_EE_READ16
                    return Memory(frame[1], p, InternalEeprom, 1, 0x91);
                case 0x92: // EXT_EE_READ
                case 0x93: // EXT_EE_WRITE
                case 0x95: // EXT_EE_READ16
                    return Memory(frame[1], p, ExternalEeprom, 3, 0x93);
                case 0x96: // EXT_ID_READ
                case 0x97: // EXT_ID_WRITE
                case 0x98: // EXT_ID_READ16
                    return Memory(frame[1], p, IdMemory, 3, 0x97);
                default:
                    return new byte[0];
            }
        }

        /// <summary>
        /// Payload: the address, low byte first, in addressBytes bytes, then the byte count, then
        /// for writeCommand the byte to write. Reply: the address and count as sent, then count
        /// bytes from the address on. Addresses wrap at the memory's size.
        /// </summary>
        private byte[] Memory(byte command, byte[] p, byte[] memory, int addressBytes, byte writeCommand)
        {
            int address = 0;
            for (int i = addressBytes - 1; i >= 0; i--)
                address = address << 8 | p[i];
            int count = p[addressBytes];

            if (command == writeCommand)
                memory[address & (memory.Length - 1)] = p[addressBytes + 1];

            byte[] data = new byte[addressBytes + 1 + count];
            Array.Copy(p, data, addressBytes + 1);
            for (int i = 0; i < count; i++)
                data[addressBytes + 1 + i] = memory[(address + i) & (memory.Length - 1)];
            return Reply(command, data);
        }

        private static byte[] Reply(byte command, params byte[] data)
        {
            byte[] reply = new byte[3 + data.Length];
            reply[0] = 0x1B;
            reply[1] = command;
            reply[2] = (byte)data.Length;
            Array.Copy(data, 0, reply, 3, data.Length);
            return reply;
        }
    }
}
