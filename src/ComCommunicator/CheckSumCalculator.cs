/*
 * Computes a 16-bit CRC over a string's characters, starting at a given index; Communicator uses
 * it to checksum each command before writing it to the port.
 */
using System;

namespace ComCommunicator
{
    public class CheckSumCalculator
    {
        public static ushort GetCRC16(String message,ushort start_pos)
        {
            UInt16 RetVal = 0xFFFF;
            for (int i = start_pos; i < message.Length; ++i)
            {
                // The character is shifted into the register's upper byte, and the cast to 16 bits
                // drops anything above the character's low byte.
                RetVal ^= (UInt16)(message[i] << 8);
                for (Byte j = 0; j < 8; ++j)
                    if ((RetVal & 0x8000) > 0)
                        RetVal = (UInt16)((RetVal << 1) ^ 0x1021);
                    else
                        RetVal <<= 1;
            }
            return RetVal;
        }

    }
}
