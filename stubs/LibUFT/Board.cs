// Stand-in for the maker's LibUFT library and a DC590 controller with a DC2895 demo board attached.
using System;
using System.Collections.Generic;

namespace LibUFT
{
    /// <summary>The simulated DC2895 board: one per process, shared by every Open.</summary>
    public static class Board
    {
        public const string ID_STRING = "LTM2895,Cls,D2895,01,01,DC,DC2589A,-------------";

        public const int STATUS_REG = 0;
        public const int EVENT_REG = 2;
        public const int COMMAND_REG = 5;
        public const int FILL_PATTERN_REG = 7;

        private const byte DAC_CLEAR = 0x20;
        private const byte ISO_ON = 0x08;
        private const byte OUTPUT_ENABLE = 0x02;

        private static readonly string[] names = { "STATUS_REG", "CONFIG_REG", "EVENT_REG", "USER_WORDH_REG",
            "USER_WORDL_REG", "COMMAND_REG", "WAVEFORM_DIV_REG", "FILL_PATTERN_REG", "FPGA_VERSION_REG" };

        // Isolator on, FPGA image 1; DAC_UPDATE reads 0, an update takes effect at once. Version 2.
        public static readonly byte[] Registers = { ISO_ON | 0x01, 0, 0, 0, 0, 0, 0, 0, 0x02 };

        /// <summary>The pattern memory, samples in play order.</summary>
        public static ushort[] Pattern = new ushort[0];

        /// <summary>The ID of the board on the DC590 as the DC590_DEMO_BOARD setting chooses it,
        /// null when no controller is attached.</summary>
        public static string AttachedId
        {
            get
            {
                string setting = Environment.GetEnvironmentVariable("DC590_DEMO_BOARD");
                if (setting == null)
                    return ID_STRING;
                return setting == "none" ? null : setting;
            }
        }

        public static void CheckAttached()
        {
            if (AttachedId == null)
                throw new HardwareException("The DC590 controller is not attached.");
        }

        public static void Write(int address, byte value)
        {
            Console.WriteLine("DC2895: " + names[address] + " <- 0x" + value.ToString("X2"));
            if (address == EVENT_REG)
            {
                // Each bit written clears the latched fault that reads back in it.
                Registers[EVENT_REG] &= (byte)~value;
                return;
            }
            Registers[address] = value;
            if (address == COMMAND_REG)
                command(value);
        }

        private static void command(byte value)
        {
            int status = Registers[STATUS_REG];
            if ((value & 0x04) != 0) // waveform off
                status &= ~OUTPUT_ENABLE;
            if ((value & 0x20) != 0) // clear DAC
                status = (status | DAC_CLEAR) & ~OUTPUT_ENABLE;
            if ((value & 0x40) != 0) // release DAC
                status &= ~DAC_CLEAR;
            if ((value & 0x10) != 0) // isolator off latches both faults
            {
                status &= ~ISO_ON;
                Registers[EVENT_REG] |= 0x03;
            }
            if ((value & 0x08) != 0) // isolator on
                status |= ISO_ON;
            if ((value & 0x03) != 0) // waveform on, update user word
                status |= OUTPUT_ENABLE;
            Registers[STATUS_REG] = (byte)status;
        }

        /// <summary>Loads the pattern memory from bytes that arrive last sample first, high byte first.</summary>
        public static void LoadPattern(List<byte> bytes)
        {
            int count = bytes.Count / 2;
            Pattern = new ushort[count];
            for (int i = 0; i < count; i++)
                Pattern[count - i - 1] = (ushort)((bytes[2 * i] << 8) | bytes[2 * i + 1]);
            Console.WriteLine("DC2895: pattern of " + count + " samples, first " + Pattern[0] +
                ", last " + Pattern[count - 1]);
        }
    }
}
