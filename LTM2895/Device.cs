/*
 * Drives a DAC demo board over SPI through an Ftdi controller link: it finds and opens the board,
 * then reads status and writes configuration, command, divisor and waveform registers. connect
 * must succeed before any other call, because every other method uses the ftdi field that it sets.
 * Most public operations first send the waveform-off command, then change registers, then send a
 * command that restarts the waveform or latches the DC word. Each command write is followed by
 * polling the status register's update bit. A user waveform goes out as one chunked transfer that
 * holds chip select, encodes bytes as ASCII hex commands, and decodes the returned bytes so they
 * can be checked against the samples sent.
 */
using System;
using System.Text;
using LibUFT;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace LTM2895
{
    class Device
    {
        #region Constants

        public const double VREF = 5;
        public const int NUM_COUNTS = 65536;
        /// <summary>
        /// The C# compiler resolves constants regardless of declaration order, so OFFSET may be
        /// used before it is declared; the result is (5 - (-5)) / 65536 = 10 / 65536, about 152.6
        /// microvolts per count.
        /// </summary>
        public const double LSB = (VREF - OFFSET) / NUM_COUNTS;
        public const double OFFSET = -5.0;

        /// <summary>
        /// Number of status bytes that read() requests; bytesToDevData rejects any reply of a
        /// different length.
        /// </summary>
        private const int NUM_TO_READ = 3;
        private const int MAX_BYTES = 64; // Maximum number to transmit in one SPI string.
        public const int MAX_USER_SAMPLES = 4 * 1024;

        // Registers.
        private const int STATUS_REG = 0;  // Status register.
        private const int CONFIG_REG = 1;  // Configuration.
        private const int EVENT_REG = 2;  // Clears latched faults.
        private const int USER_WORDH_REG = 3;  // High byte of DC user word.
        private const int USER_WORDL_REG = 4;  // Low byte of DC user word.
        private const int COMMAND_REG = 5;  // Performs actions other than register writes.
        private const int WAVEFORM_DIV_REG = 6;  // Clock divider for output update.
        private const int FILL_PATTERN_REG = 7;
        private const int FPGA_VERSION_REG = 8;

        // Masks.
        private const byte DAC_CLEAR_MASK = 0x20;
        private const byte DAC_UPDATE_MASK = 0x10;
        private const byte ISO_ON_MASK = 0x08;
        private const byte OUTPUT_ENABLE_MASK = 0x02;
        private const byte FPGA_IMAGE_MASK = 0x01;

        private const byte IS_USER_PATTERN_MASK = 0x01;
        private const byte LOOPBACK_FAULT_MASK = 0x02;
        private const byte ISO_FAULT_MASK = 0x01;

        private const byte CMD_REL_DAC_MASK = 0x40;
        private const byte CMD_CLEAR_DAC_MASK = 0x20;
        private const byte CMD_ISO_OFF_MASK = 0x10;
        private const byte CMD_ISO_ON_MASK = 0x08;
        private const byte CMD_WAVEFORM_OFF_MASK = 0x04;
        private const byte CMD_WAVEFORM_ON_MASK = 0x02;
        private const byte CMD_UPDATE_USER_WORD = 0x01;

        #endregion

        // Verify that the demo board is connected before communications.
        private const string ID_STRING = "LTM2895,Cls,D2895,01,01,DC,DC2589A,-------------";
        /// <summary>
        /// Null until connectOnce opens a board; every register access dereferences it.
        /// </summary>
        private Ftdi ftdi = null;

        /// <summary>
        /// Makes up to ten attempts, sleeping 500 ms before each one, and returns on the first
        /// success; if all attempts fail, the exception from the last attempt is rethrown.
        /// </summary>
        public void connect()
        {
            const int MAX_TRIES = 10;
            HardwareException lastException = null;
            
            for (int i = 0; i < MAX_TRIES; i++)
            {
                try
                {
                    Thread.Sleep(500);
                    connectOnce();
                }
                catch (HardwareException e)
                {
                    lastException = e;
                    continue;
                }
                return;
            }
            throw (lastException);
        }
        
        private void connectOnce()
        {
            String description = null;
            String serialNumber = null;
            bool found = false;

            // FindController advances deviceIndex by reference and returns false when no
            // controllers remain; found records that at least one controller answered, so the two
            // error messages can be told apart.
            for (int deviceIndex = 0; Ftdi.FindController(ref deviceIndex, ControllerType.DC590, ref description, ref serialNumber); deviceIndex++)
            {
                found = true;
                description = Ftdi.GetDemoBoardID(serialNumber);
                // A controller whose board ID is null or lacks the expected prefix is skipped, and
                // the search moves on to the next index.
                if (description == null || !description.StartsWith(ID_STRING))
                    continue;
                ftdi = Ftdi.Open(serialNumber, 100, 50);
                ftdi.SetEvent(10);
                return;
            }

            // We didn't find a valid board.
            if (found)
                throw new HardwareException("Could not find a compatible demo-board.");
            else
                throw new HardwareException("Could not find a DC590 or Linduino controller board.");
            
        }

        public byte getFpgaVersion()
        {
            int numberToRead = 1;
            return ftdi.ReadSPIAtAddress(FPGA_VERSION_REG, ref numberToRead, false)[0];
        }

        public struct DeviceData{ public bool dacCleared, isoOn, outputEnable;
            public byte fpgaImage; 
            public bool loopbackFault, isoFault;
        }
        
        /// <summary>
        /// Asks for three bytes starting at the status register; the reply must be exactly three
        /// bytes long, or bytesToDevData throws.
        /// </summary>
        public DeviceData read()
        {
            int numberToRead = NUM_TO_READ;
            byte[] result = ftdi.ReadSPIAtAddress(STATUS_REG, ref numberToRead, false);
            return bytesToDevData(result);
        }

        /// <summary>
        /// The two bytes are written high byte first, starting at the high-word register, so 0x1234
        /// goes out as {0x12, 0x34}. The waveform is stopped before the write, and the final
        /// command latches the new word.
        /// </summary>
        public void setDc(UInt16 data)
        {
            writeCommandByte(CMD_WAVEFORM_OFF_MASK); 
            ftdi.WriteSPIAtAddress(USER_WORDH_REG, new byte[] {(byte)((data >> 8) & 0xFF),(byte)(data & 0xFF)});
            writeCommandByte(CMD_UPDATE_USER_WORD);
        }

        /// <summary>
        /// Stops the waveform, selects the user pattern in the config register, loads and verifies
        /// the samples, and then restarts the waveform.
        /// </summary>
        public void setUserWaveform(IList<UInt16> data)
        { // Program up waveform into memory, and set up pattern DAC mode.
            writeCommandByte(CMD_WAVEFORM_OFF_MASK);

            // Select the user pattern.
            writeByte(CONFIG_REG, IS_USER_PATTERN_MASK);

            setUserData(data);

            writeCommandByte(CMD_WAVEFORM_ON_MASK);
        }

        public void setSine() 
        {
            // Only generate the sine waveform.
            writeCommandByte(CMD_WAVEFORM_OFF_MASK); 
            writeByte(CONFIG_REG, 0);
            writeCommandByte(CMD_WAVEFORM_ON_MASK);
        }

        public void disableOutput()
        {
            writeCommandByte(CMD_WAVEFORM_OFF_MASK);
            writeCommandByte(CMD_CLEAR_DAC_MASK);
        }

        /// <summary>
        /// Releases the DAC from clear, then either latches the DC user word or restarts the
        /// waveform, depending on isDc.
        /// </summary>
        public void enableOutput(bool isDc)
        {
            writeCommandByte(CMD_WAVEFORM_OFF_MASK);
            writeCommandByte(CMD_REL_DAC_MASK);
            if(isDc)
                writeCommandByte(CMD_UPDATE_USER_WORD);
            else
                writeCommandByte(CMD_WAVEFORM_ON_MASK);
        }

        public void disableIsolator()
        {
            writeCommandByte(CMD_WAVEFORM_OFF_MASK);
            writeCommandByte(CMD_ISO_OFF_MASK);
        }

        /// <summary>
        /// Unlike disableIsolator, this does not stop the waveform before the isolator command.
        /// </summary>
        public void enableIsolator(bool doEnableOutput, bool isDc)
        {
            writeCommandByte(CMD_ISO_ON_MASK);
            if(doEnableOutput)
                enableOutput(isDc);
        }

        /// <summary>
        /// Examples: divisor 1 writes 0, and divisor 256 writes 255, which is why 256 still fits in
        /// one byte.
        /// </summary>
        public void setDivisor(int divisor)
        {
            // Divisor runs from 1..256, must not be zero!
            // Subtract one here and pass the corrected value to the hardware.
            if(divisor < 1 || divisor > 256)
                throw new Exception("Program logic error, bad divisor value");

            // The divisor can be 1 though 256. Subtract one to make it calculate correctly.
            writeByte(WAVEFORM_DIV_REG, (byte)(divisor - 1));
        }

        public void clearLoopbackFault()
        {
            writeByte(EVENT_REG, LOOPBACK_FAULT_MASK);
        }

        public void clearIsoFault()
        {
            writeByte(EVENT_REG, ISO_FAULT_MASK);
        }

        /// <summary>
        /// Converts each sample to two bytes, sends them all in one held-chip-select transfer to
        /// the fill-pattern register, and rebuilds the returned bytes into samples. Any mismatches
        /// are reported in a message box rather than thrown.
        /// </summary>
        private void setUserData(IList<UInt16> data)
        {
            int numVals = data.Count;
            byte[] outVals = new byte[numVals * 2];
            // Sample order reversed, high byte first.
            for (int i = 0; i < numVals; i++)
            {
                // Data reversed.
                UInt16 current = data[numVals - i - 1];
                outVals[2 * i] = (byte)(current >> 8); // High byte.
                outVals[2 * i + 1] = (byte)(current & 0xFF); // Low byte.
            }

            // Send down waveform to DAC.
            byte[] readbackWaveform = transceiveSpiAtAddress(FILL_PATTERN_REG, outVals);

            UInt16[] readVals = new UInt16[readbackWaveform.Length / 2];
            // Readback is high byte first, indexes reversed.
            for (int i = 0; i < readVals.Length; i++)
                readVals[readVals.Length - i - 1] = (UInt16)((readbackWaveform[2 * i] << 8) |
                    (readbackWaveform[2 * i + 1]));

            // Compare transmitted values against received.
            int firstError = -1, numErrors = 0;
            UInt16 firstExpected = 0, firstActual = 0;
            // Each returned sample is compared with the sent sample one position later, so data[1]
            // is checked against readVals[0]. data[0] and the last element of readVals are never
            // compared.
            for (int i = 1; i < data.Count; i++)
            {
                if (data[i] != readVals[i - 1])
                {
                    if (firstError == -1)
                    {
                        firstError = i;
                        firstExpected = data[i];
                        firstActual = readVals[i - 1];
                    }
                    numErrors++;
                }
            }
            if (numErrors != 0)
                MessageBox.Show("Found " + numErrors + " errors in readback. First error is sample "
                   + firstError + " expected " + firstExpected + ", got " + firstActual);
        }

        /// <summary>
        /// DC mode leaves the waveform stopped; the other modes select the user pattern or the
        /// built-in pattern (config 0) and restart it. In every mode, the DAC is released at the
        /// end.
        /// </summary>
        private void setOutputMode(OutputMode mode)
        {
            writeCommandByte(CMD_WAVEFORM_OFF_MASK);
            if (mode != OutputMode.dc)
            {
                writeByte(CONFIG_REG, (byte)(mode == OutputMode.user ? IS_USER_PATTERN_MASK : 0));
                writeCommandByte(CMD_WAVEFORM_ON_MASK);
            }
            writeCommandByte(CMD_REL_DAC_MASK);
        }

        /// <summary>
        /// Shifting the address left one bit leaves bit 0 clear, so FILL_PATTERN_REG 7 is sent as
        /// "xS0E". The values go out in chunks of up to 64 bytes between this opening string and
        /// the closing "X"; 8192 bytes, for example, take 128 chunks.
        /// </summary>
        private byte[] transceiveSpiAtAddress(byte address, byte[] values)
        {
            const int CHUNK_SIZE = MAX_BYTES;
            // Clear the write bit while doing the subsequent reads.
            byte[] result = new byte[values.Length];

            // Hold chip select during the entire transaction.
            ftdi.SendString("xS" + (address << 1).ToString("X2"));

            // Break up the transaction into reasonably sized chunks.
            for (int i = 0; i < values.Length; i += CHUNK_SIZE)
            {
                // The last chunk is shorter when the length is not a multiple of 64; the returned
                // bytes are copied into result at the same offset i.
                int numToWrite = Math.Min(CHUNK_SIZE, values.Length - i);
                byte[] valueChunk = new byte[numToWrite];
                Buffer.BlockCopy(values, i, valueChunk, 0, numToWrite);

                // Perform the transfer.
                Buffer.BlockCopy(transceiveSpiNoChipSelect(valueChunk), 0, result, i, numToWrite);
            }
            // Release chip select.
            ftdi.SendString("X");
            return result;
        }

        /// <summary>
        /// Each byte becomes "T" plus two hex digits, and the string ends with "Z". The code treats
        /// Write's return as the number of characters sent, so 64 bytes make 193 characters and a
        /// buffer of (192 / 3) * 2 + 1 = 129 bytes. Each pair of received hex characters is decoded
        /// back into one byte.
        /// </summary>
        private byte[] transceiveSpiNoChipSelect(byte[] data)
        {
            // Put bytes in.
            StringBuilder bytesToSend = new StringBuilder();
            foreach (byte b in data)
                bytesToSend.Append("T" + b.ToString("X2"));
            bytesToSend.Append("Z");
            string output = bytesToSend.ToString();
            // Convert the string to an array of bytes, and send it to the USB device.
            byte[] outData = Encoding.ASCII.GetBytes(output);
            // Each pair of characters from the receive is returned as a single one.
            byte[] inData = new byte[((ftdi.Write(outData) - 1) / 3) * 2 + 1];
            int received = ftdi.Read(inData);
            // Integer division drops any odd trailing character, such as the extra slot in the
            // buffer.
            byte[] result = new byte[received / 2];
            // Decode byte pairs into the numbers they represent.
            for (int i = 0; i < received / 2; i++)
                result[i] = Ftdi.FromHexBytes(inData[2 * i], inData[2 * i + 1]);
            return result;
        }

        /// <summary>
        /// Returns as soon as the update bit in the status byte reads clear. After three reads,
        /// with a yield between them, it returns anyway, so a stuck bit cannot hang the caller.
        /// </summary>
        private void waitOnUpdate()
        { // Make sure the output has taken effect before returning.
            // Deadlock avoidance, try three times to see the next sample clock.
            for(int i = 0; i < 3; i++)
            {
                int numberToRead = 1;
                if ((ftdi.ReadSPIAtAddress(STATUS_REG, ref numberToRead, false)[0] & DAC_UPDATE_MASK) == 0)
                    return;
                Thread.Sleep(0);
            }
        }
        
        #region Lower Level Comm

        private void writeByte(byte reg, byte value)
        {
            ftdi.WriteSPIAtAddress(reg, new byte[] {value});
        }

        /// <summary>
        /// Every command goes through here, so each command is followed by the update wait before
        /// the next register access.
        /// </summary>
        private void writeCommandByte(byte value)
        {
            writeByte(COMMAND_REG, value);
            waitOnUpdate();
        }

        /// <summary>
        /// Status flags come from byte 0 and fault flags from byte 2; byte 1 is not decoded.
        /// </summary>
        private DeviceData bytesToDevData(byte[] data)
        {
            if (data.Length != NUM_TO_READ) 
                throw new HardwareException("Wrong number of bytes read");

            return new DeviceData
            {
                dacCleared = (data[0] & DAC_CLEAR_MASK) != 0x00,
                isoOn = (data[0] & ISO_ON_MASK) != 0x00,
                outputEnable = (data[0] & OUTPUT_ENABLE_MASK) != 0x00,
                fpgaImage = (byte)(data[0] & FPGA_IMAGE_MASK),
                loopbackFault = (data[2] & LOOPBACK_FAULT_MASK) != 0x00,
                isoFault = (data[2] & ISO_FAULT_MASK) != 0x00,
            };
        }

        #endregion

        /// <summary>
        /// Requires a prior successful connect(), because ftdi is null until then.
        /// </summary>
        public void close() {
            ftdi.Close();
        }

        enum OutputMode { builtIn, dc, user };
    }
}
