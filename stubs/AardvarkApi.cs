// Stand-in for the Total Phase Aardvark I2C/SPI adapter and its TotalPhase API, which need the
// adapter and are served by no registry here. Only the members that Form1 calls. While attached
// it reports one adapter on port 0; frames written over I2C to the controller's address, or
// clocked out over SPI, go to SimulatedBoard.Current.
using System;
using Stubs;

namespace TotalPhase
{
    public enum AardvarkConfig { AA_CONFIG_SPI_I2C = 3 }

    // Form1 casts its SPI mode bits into these.
    public enum AardvarkSpiPolarity { }
    public enum AardvarkSpiPhase { }

    public enum AardvarkSpiBitorder { AA_SPI_BITORDER_MSB = 0 }

    public enum AardvarkI2cFlags { AA_I2C_NO_FLAGS = 0 }

    public static class AardvarkApi
    {
        /// <summary>
        /// The adapter's cable. It starts detached; tests and harnesses attach and detach it.
        /// </summary>
        public static bool Attached = false;

        public const uint ADAPTER_UNIQUE_ID = 2237979999;
        public const ushort CONTROLLER_ADDRESS = 0x22;

        public const byte AA_I2C_PULLUP_BOTH = 0x03;
        public const byte AA_TARGET_POWER_BOTH = 0x03;
        public const byte AA_TARGET_POWER_NONE = 0x00;

        // status codes
        private const int AA_UNABLE_TO_OPEN = -1;
        private const int AA_INVALID_HANDLE = -2;
        private const int AA_COMMUNICATION_ERROR = -3;

        // the SPI reply comes out this many bytes late
        private const int SPI_LAG = 2;

        private static int open_handle;
        private static byte[] pending_reply = new byte[0];

        public static int aa_find_devices_ext(int num_devices, ushort[] devices, int num_ids, uint[] unique_ids)
        {
            if (!Attached)
                return 0;
            if (num_devices > 0) devices[0] = 0;
            if (num_ids > 0) unique_ids[0] = ADAPTER_UNIQUE_ID;
            return 1;
        }

        public static int aa_open(int port_number)
        {
            if (!Attached || port_number != 0)
                return AA_UNABLE_TO_OPEN;
            open_handle = 1;
            pending_reply = new byte[0];
            return open_handle;
        }

        public static int aa_close(int aardvark)
        {
            if (aardvark <= 0 || aardvark != open_handle)
                return AA_INVALID_HANDLE;
            open_handle = 0;
            return 1;
        }

        public static string aa_status_string(int status)
        {
            switch (status)
            {
                case AA_UNABLE_TO_OPEN: return "AA_UNABLE_TO_OPEN";
                case AA_INVALID_HANDLE: return "AA_INVALID_HANDLE";
                case AA_COMMUNICATION_ERROR: return "AA_COMMUNICATION_ERROR";
                default: return status < 0 ? "unknown status" : "AA_OK";
            }
        }

        /// <summary>
        /// 0 on the open adapter while attached, else the negative status.
        /// </summary>
        private static int Check(int aardvark)
        {
            if (aardvark <= 0 || aardvark != open_handle)
                return AA_INVALID_HANDLE;
            return Attached ? 0 : AA_COMMUNICATION_ERROR;
        }

        /// <summary>
        /// value on the open adapter while attached, else the negative status.
        /// </summary>
        private static int Answer(int aardvark, int value)
        {
            int status = Check(aardvark);
            return status < 0 ? status : value;
        }

        public static int aa_configure(int aardvark, AardvarkConfig config)
        {
            return Answer(aardvark, (int)config);
        }

        public static int aa_i2c_pullup(int aardvark, byte pullup_mask)
        {
            return Answer(aardvark, pullup_mask);
        }

        public static int aa_target_power(int aardvark, byte power_mask)
        {
            return Answer(aardvark, power_mask);
        }

        public static int aa_spi_configure(int aardvark, AardvarkSpiPolarity polarity, AardvarkSpiPhase phase, AardvarkSpiBitorder bitorder)
        {
            return Check(aardvark);
        }

        public static int aa_i2c_bitrate(int aardvark, int bitrate_khz)
        {
            return Answer(aardvark, bitrate_khz);
        }

        public static int aa_spi_bitrate(int aardvark, int bitrate_khz)
        {
            return Answer(aardvark, bitrate_khz);
        }

        /// <summary>
        /// Returns the bytes written, 0 when no slave answers at slave_addr.
        /// </summary>
        public static int aa_i2c_write(int aardvark, ushort slave_addr, AardvarkI2cFlags flags, ushort num_bytes, byte[] data_out)
        {
            int status = Check(aardvark);
            if (status < 0)
                return status;
            if (slave_addr != CONTROLLER_ADDRESS)
                return 0;
            pending_reply = SimulatedBoard.Current.Handle(data_out, num_bytes);
            return num_bytes;
        }

        /// <summary>
        /// Returns the bytes read, at most num_bytes of the controller's pending reply.
        /// </summary>
        public static int aa_i2c_read(int aardvark, ushort slave_addr, AardvarkI2cFlags flags, ushort num_bytes, byte[] data_in)
        {
            int status = Check(aardvark);
            if (status < 0)
                return status;
            if (slave_addr != CONTROLLER_ADDRESS)
                return 0;
            int count = Math.Min(num_bytes, pending_reply.Length);
            Array.Copy(pending_reply, data_in, count);
            pending_reply = new byte[0];
            return count;
        }

        /// <summary>
        /// Full duplex: while the out bytes go to the controller, data_in receives SPI_LAG bytes of
        /// 0, then the reply still pending from the frame before. Returns the bytes clocked.
        /// </summary>
        public static int aa_spi_write(int aardvark, ushort out_num_bytes, byte[] data_out, ushort in_num_bytes, byte[] data_in)
        {
            int status = Check(aardvark);
            if (status < 0)
                return status;
            int count = Math.Min(out_num_bytes, in_num_bytes);
            for (int i = 0; i < count; i++)
                data_in[i] = i >= SPI_LAG && i - SPI_LAG < pending_reply.Length ? pending_reply[i - SPI_LAG] : (byte)0;
            pending_reply = SimulatedBoard.Current.Handle(data_out, out_num_bytes);
            return count;
        }
    }
}
