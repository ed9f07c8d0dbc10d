// Stand-in for the maker's LibUFT library and a DC590 controller with a DC2895 demo board attached.
using System;
using System.Collections.Generic;
using System.Text;

namespace LibUFT
{
    public enum ControllerType { DC590 }

    /// <summary>A DC590 controller, talking to the simulated board of Board.</summary>
    public class Ftdi
    {
        private int address = -1;         // register of the chip select, -1 until its address byte
        private int shifter;              // 16-bit shift register in front of the pattern memory
        private readonly List<byte> received = new List<byte>();
        private readonly StringBuilder answer = new StringBuilder();

        public static bool FindController(ref int deviceIndex, ControllerType type,
            ref string description, ref string serialNumber)
        {
            if (deviceIndex > 0 || Board.AttachedId == null)
                return false;
            description = "DC590";
            serialNumber = "DC590-" + deviceIndex;
            return true;
        }

        public static string GetDemoBoardID(string serialNumber)
        {
            return Board.AttachedId;
        }

        public static Ftdi Open(string serialNumber, int readTimeout, int writeTimeout)
        {
            Board.CheckAttached();
            return new Ftdi();
        }

        public void SetEvent(int eventCharacter)
        {
            // No USB events to set up on the simulated controller.
        }

        public byte[] ReadSPIAtAddress(int address, ref int count, bool hold)
        {
            Board.CheckAttached();
            byte[] result = new byte[count];
            Array.Copy(Board.Registers, address, result, 0, count);
            return result;
        }

        public void WriteSPIAtAddress(int address, byte[] values)
        {
            Board.CheckAttached();
            for (int i = 0; i < values.Length; i++)
                Board.Write(address + i, values[i]);
        }

        public void SendString(string text)
        {
            Board.CheckAttached();
            for (int i = 0; i < text.Length; i++)
            {
                switch (text[i])
                {
                    case 'x': // chip select low
                        address = -1;
                        received.Clear();
                        break;
                    case 'X': // chip select high
                        if (address == Board.FILL_PATTERN_REG)
                            Board.LoadPattern(received);
                        break;
                    case 'S': // send a byte
                        transfer(FromHexBytes((byte)text[i + 1], (byte)text[i + 2]));
                        i += 2;
                        break;
                    case 'T': // transceive a byte
                        answer.Append(transfer(FromHexBytes((byte)text[i + 1], (byte)text[i + 2])).ToString("X2"));
                        i += 2;
                        break;
                    case 'Z':
                        answer.Append('\n');
                        break;
                }
            }
        }

        private byte transfer(byte value)
        {
            if (address < 0)
            {
                address = value >> 1;
                return 0;
            }
            // Answers the byte shifted in two bytes before.
            byte output = (byte)(shifter >> 8);
            shifter = ((shifter << 8) | value) & 0xFFFF;
            received.Add(value);
            return output;
        }

        public int Write(byte[] data)
        {
            SendString(Encoding.ASCII.GetString(data));
            return data.Length;
        }

        public int Read(byte[] buffer)
        {
            int count = Math.Min(buffer.Length, answer.Length);
            Encoding.ASCII.GetBytes(answer.ToString(0, count), 0, count, buffer, 0);
            answer.Remove(0, count);
            return count;
        }

        public static byte FromHexBytes(byte high, byte low)
        {
            return Convert.ToByte("" + (char)high + (char)low, 16);
        }

        public void Close()
        {
            // The board stays as it was for the next Open.
        }
    }
}
