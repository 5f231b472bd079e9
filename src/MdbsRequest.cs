/*
 * Holds one request: a tag, a device address and a function, plus a fixed 256-byte buffer whose
 * first two bytes are preset to the address and the function code, each cast to a byte. NotError
 * starts false, and callers fill in the other fields.
 */
using System;

namespace CALDAVIA
{
    public class MdbsRequest
    {
        public int Tag { get; set; }
        public int ModbusAddr { get; set; }
        public MdbsFunc ModbusFunc { get; set; }
        private byte[] _buffer;
        public byte[] Buffer { get { return _buffer; } }
        public int BytesToSend { get; set; }
        public int BytesToRead { get; set; }
        public bool NotError { get; set; }
        public int[] RecordsBytes { get; set; }

        public MdbsRequest(int tag, int addr, MdbsFunc func)
        {
            Tag = tag;
            ModbusAddr = addr;
            ModbusFunc = func;
            _buffer = new byte[256];
            _buffer[0] = (byte)addr;
            _buffer[1] = (byte)func;
            NotError = false;
        }//
    }//class MdbsRequest  
}
