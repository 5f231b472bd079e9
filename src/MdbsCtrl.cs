/*
 * Runs Modbus requests over one serial port from a single background worker and hands each outcome
 * back to the owner's thread. ReadRegs, WriteReg, WriteRegs and ReadRecords fill a request's
 * Buffer and expected reply length, and Send queues it, starting the worker if none is running.
 * Run takes requests one at a time, opens the port on first use, frames the exchange as ASCII when
 * Mode is 1 and as RTU otherwise, then checks the reply with CheckReply and decodes it with
 * Answer. The queue and the running flag share one lock and the port has another. The port is
 * closed when the queue drains with Open false, after a port error, or on Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace CALDAVIA
{
    /// <summary>
    /// Modbus master on a serial port: runs the queued requests one after another in RTU or ASCII
    /// framing and reports each of them, answered or not, on the thread of its owner.
    /// </summary>
    public class MdbsCtrl
    {
        /// <summary>
        /// Raised once for every request; AnswerObject holds the register bytes (function 3) or
        /// one byte array a record (function 20).
        /// </summary>
        public event EventHandler<MdbsCtrlEventsArg> MdbsCtrlEvent;
        /// <summary>
        /// Raised before MdbsCtrlEvent when a request fails, with the reason.
        /// </summary>
        public event EventHandler<MdbsMessEventArg> MdbsMessEvent;

        public string Port { get; set; }
        public int Bode { get; set; }
        public int Tout { get; set; }   // время ожидания ответа, сек
        public int Addr { get; set; }
        /// <summary>
        /// Only 1 selects ASCII; any other value, not just 0, takes the RTU path in Run.
        /// </summary>
        public int Mode { get; set; }   // 0 - RTU, 1 - ASCII
        /// <summary>
        /// Read by Run each time the queue drains; when false the port is closed then, and the next
        /// request reopens it.
        /// </summary>
        public bool Open { get; set; }  // порт остается открытым до команды отключения

        /// <summary>
        /// Every event goes out through this object's BeginInvoke, so handlers run on its thread,
        /// not on the worker.
        /// </summary>
        private readonly ISynchronizeInvoke owner;
        private readonly Queue<MdbsRequest> queue = new Queue<MdbsRequest>();
        /// <summary>
        /// Guards serialPort between the worker and Close; Run takes it inside the queue lock when
        /// the queue drains, while Close takes the two locks one after the other.
        /// </summary>
        private readonly object portLock = new object();
        private SerialPort serialPort;
        /// <summary>
        /// True while a worker thread owns the queue; it is set and cleared only under the queue
        /// lock, so at most one worker runs.
        /// </summary>
        private bool running;

        public MdbsCtrl(ISynchronizeInvoke owner)
        {
            this.owner = owner;
        }

        ///-----------------------------------------------------------------
        public void ReadRegs(int tag, int reg, int count)
        {
            MdbsRequest req = NewRequest(tag, MdbsFunc.ReadHoldingRegisters, reg);
            BELE.int2be(req.Buffer, count, 4);
            req.BytesToSend = 6;
            // Reply length without checksum, as CheckReply compares it: address, function, byte
            // count and two bytes per register, so 10 registers expect 23.
            req.BytesToRead = 3 + 2 * count;
            Send(req);
        }
        public void WriteReg(int tag, int reg, int val)
        {
            MdbsRequest req = NewRequest(tag, MdbsFunc.WriteSingleRegister, reg);
            BELE.int2be(req.Buffer, val, 4);
            req.BytesToSend = 6;
            // A good reply echoes address, function, register and value, six bytes.
            req.BytesToRead = 6;
            Send(req);
        }
        public void WriteRegs(int tag, int reg, byte[] bytes)
        {
            MdbsRequest req = NewRequest(tag, MdbsFunc.WriteMultipleRegisters, reg);
            // The register count is half the byte count, so 4 data bytes write 2 registers and
            // send 11 bytes; the reply echoes start and count in six.
            BELE.int2be(req.Buffer, bytes.Length / 2, 4);
            req.Buffer[6] = (byte)bytes.Length;
            Array.Copy(bytes, 0, req.Buffer, 7, bytes.Length);
            req.BytesToSend = 7 + bytes.Length;
            req.BytesToRead = 6;
            Send(req);
        }
        /// <summary>
        /// One sub-request (reference type 6) a record; recBytes is the size of one record.
        /// </summary>
        public void ReadRecords(int tag, int file, int[] recs, int recBytes)
        {
            // Built without NewRequest because function 20 has no start register; Buffer[2] is the
            // byte count of all sub-requests, seven each.
            MdbsRequest req = new MdbsRequest(tag, Addr, MdbsFunc.ReadFileRecord);
            req.Buffer[2] = (byte)(7 * recs.Length);
            req.RecordsBytes = new int[recs.Length];
            for (int i = 0; i < recs.Length; i++)
            {
                // Sub-request i starts at 3 + 7i: reference type, file, record number, record
                // length in registers.
                int a = 3 + 7 * i;
                req.Buffer[a] = 6;
                BELE.int2be(req.Buffer, file, a + 1);
                BELE.int2be(req.Buffer, recs[i], a + 3);
                BELE.int2be(req.Buffer, recBytes / 2, a + 5);
                req.RecordsBytes[i] = recBytes;
            }
            req.BytesToSend = 3 + 7 * recs.Length;
            // Each record comes back as a length byte, the reference type and recBytes of data,
            // hence recBytes + 2 each; two 32-byte records send 17 bytes and expect 71.
            req.BytesToRead = 3 + (recBytes + 2) * recs.Length;
            Send(req);
        }
        private MdbsRequest NewRequest(int tag, MdbsFunc func, int reg)
        {
            MdbsRequest req = new MdbsRequest(tag, Addr, func);
            // Holding register numbers count from 40001, so 44301 becomes protocol address 4300.
            BELE.int2be(req.Buffer, reg - 40001, 2);
            return req;
        }

        ///-----------------------------------------------------------------
        public void Send(MdbsRequest req)
        {
            // Enqueueing and the running check share the lock with Run's empty check, so a request
            // either reaches a live worker or starts a new one.
            lock (queue)
            {
                queue.Enqueue(req);
                if (running) return;
                running = true;
            }
            new Thread(Run) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Drops the requests not yet sent and closes the port.
        /// </summary>
        public void Close()
        {
            // A request the worker has already taken still runs to its end; only the waiting ones
            // are dropped.
            lock (queue) queue.Clear();
            // This waits for an exchange in progress, since the worker holds portLock for its
            // whole transaction.
            lock (portLock) ClosePort();
        }
        private void Run()
        {
            while (true)
            {
                MdbsRequest req;
                lock (queue)
                {
                    // Clearing running and returning inside the lock leaves no moment in which
                    // Send could count on a worker that is about to exit.
                    if (queue.Count == 0)
                    {
                        running = false;
                        // The queue lock is still held here, so a Send arriving now waits until
                        // the port is shut before it starts a new worker.
                        if (!Open) lock (portLock) ClosePort();
                        return;
                    }
                    req = queue.Dequeue();
                }
                string mess = null;
                object answer = null;
                lock (portLock)
                {
                    try
                    {
                        // Opened lazily, and serialPort is set only after Open succeeds, so a
                        // failed open lands in the general catch and the next request tries again.
                        if (serialPort == null) OpenPort();
                        byte[] reply = (Mode == 1) ? TransactAscii(req) : TransactRtu(req);
                        mess = CheckReply(req, reply);
                        if (mess == null) answer = Answer(req, reply);
                    }
                    catch (TimeoutException)
                    {
                        // Comes from ReadExact's deadline or from the port's own write timeout.
                        mess = "Нет ответа от контроллера";
                    }
                    catch (MdbsException ex)
                    {
                        // A reply arrived but failed its frame or checksum check; the port stays
                        // open.
                        mess = ex.Message;
                    }
                    catch (Exception ex)
                    {
                        mess = "Ошибка порта " + Port + ": " + ex.Message;
                        // Any other failure drops the port, so the next request starts with a
                        // freshly opened one.
                        ClosePort();
                    }
                }
                req.NotError = (mess == null);
                // A CheckReply message fails the request just as an exception does, and its reason
                // is posted before the result.
                if (mess != null) Raise(MdbsMessEvent, new MdbsMessEventArg(mess));
                // Answer stays null after every failure and for the write functions.
                Raise(MdbsCtrlEvent, new MdbsCtrlEventsArg(req.NotError, req.Tag, answer));
            }
        }
        private void Raise<T>(EventHandler<T> handler, T arg) where T : EventArgs
        {
            if (handler == null) return;
            try
            {
                // BeginInvoke does not wait, so the worker goes on with the next request while the
                // owner handles this one.
                owner.BeginInvoke(handler, new object[] { this, arg });
            }
            catch (InvalidOperationException)
            {
                // окно уже закрыто
            }
        }
        private void OpenPort()
        {
            SerialPort port = new SerialPort(Port, Bode, Parity.None, 8, StopBits.One);
            port.Handshake = Handshake.None;
            // Tout is in seconds; the read timeout is set before each read by ReadExact instead.
            port.WriteTimeout = 1000 * Tout;
            port.Open();
            serialPort = port;
        }
        private void ClosePort()
        {
            if (serialPort == null) return;
            try { serialPort.Close(); } catch (Exception) { }
            serialPort = null;
        }

        ///-----------------------------------------------------------------
        private byte[] TransactRtu(MdbsRequest req)
        {
            int n = req.BytesToSend;
            byte[] frame = new byte[n + 2];
            Array.Copy(req.Buffer, frame, n);
            int crc = Crc16(frame, n);
            // Example: a CRC of 0x1234 goes out as 0x34 and then 0x12.
            frame[n] = (byte)crc;             // CRC младшим байтом вперед
            frame[n + 1] = (byte)(crc >> 8);
            // Drops bytes left over from an earlier, late reply so they are not taken for this
            // one.
            serialPort.DiscardInBuffer();
            serialPort.Write(frame, 0, frame.Length);

            // One deadline for the whole reply, not one per read.
            DateTime deadline = DateTime.Now.AddSeconds(Tout);
            byte[] reply = new byte[260];
            // The first three bytes fix the length: address, function, and either the exception
            // code or a byte count.
            ReadExact(reply, 0, 3, deadline);
            int len;
            // An exception reply is five bytes with CRC; functions 3 and 20 carry their byte count
            // in reply[2], so 20 data bytes make 25; the write functions echo eight; 260 fits the
            // longest, 5 + 255.
            if ((reply[1] & 0x80) != 0) len = 5;
            else if (reply[1] == 3 || reply[1] == 20) len = 5 + reply[2];
            else len = 8;
            ReadExact(reply, 3, len - 3, deadline);
            // The CRC is read low byte first, as it was sent, and is cut off afterwards so the
            // length matches BytesToRead.
            crc = reply[len - 2] | (reply[len - 1] << 8);
            if (crc != Crc16(reply, len - 2)) throw new MdbsException("Ошибка CRC в ответе");
            Array.Resize(ref reply, len - 2);
            return reply;
        }
        private void ReadExact(byte[] buf, int offset, int count, DateTime deadline)
        {
            while (count > 0)
            {
                // The remaining time is recomputed before each read, so several partial reads
                // still share one deadline.
                int ms = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (ms <= 0) throw new TimeoutException();
                serialPort.ReadTimeout = ms;
                // Read returns what has arrived, at least one byte, or throws TimeoutException
                // once ReadTimeout passes.
                int n = serialPort.Read(buf, offset, count);
                offset += n;
                count -= n;
            }
        }
        private byte[] TransactAscii(MdbsRequest req)
        {
            int n = req.BytesToSend;
            StringBuilder sb = new StringBuilder(":");
            for (int i = 0; i < n; i++) sb.Append(req.Buffer[i].ToString("X2"));
            // Example: address 0x10 and function 0x03 alone would go out as ":1003ED" followed by
            // CR LF.
            sb.Append(Lrc(req.Buffer, n).ToString("X2")).Append("\r\n");
            serialPort.DiscardInBuffer();
            byte[] frame = Encoding.ASCII.GetBytes(sb.ToString());
            serialPort.Write(frame, 0, frame.Length);

            DateTime deadline = DateTime.Now.AddSeconds(Tout);
            StringBuilder text = new StringBuilder();
            byte[] one = new byte[1];
            while (true)
            {
                ReadExact(one, 0, 1, deadline);
                char c = (char)one[0];
                // A colon starts the frame over and drops anything received before it; carriage
                // returns are skipped and a line feed ends the frame.
                if (c == ':') text.Length = 0;
                else if (c == '\n') break;
                else if (c != '\r') text.Append(c);
            }
            // At least three bytes, LRC included, made of whole hex pairs.
            if (text.Length < 6 || (text.Length & 1) != 0) throw new MdbsException("Ошибка кадра ASCII в ответе");
            byte[] reply = new byte[text.Length / 2];
            for (int i = 0; i < reply.Length; i++)
            {
                if (!byte.TryParse(text.ToString(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out reply[i]))
                    throw new MdbsException("Ошибка кадра ASCII в ответе");
            }
            // The LRC covers every byte before it and is then removed, so the length compares with
            // BytesToRead as in RTU.
            if (Lrc(reply, reply.Length - 1) != reply[reply.Length - 1]) throw new MdbsException("Ошибка LRC в ответе");
            Array.Resize(ref reply, reply.Length - 1);
            return reply;
        }
        /// <summary>
        /// Null for a good reply to this request, else why it is not.
        /// </summary>
        private static string CheckReply(MdbsRequest req, byte[] reply)
        {
            // Checks run in this order: foreign address, exception reply, then wrong function or
            // length.
            if (reply[0] != req.ModbusAddr) return "Ответ с чужим адресом " + reply[0];
            // reply[2] is the exception code, and a two-byte reply reports 0; 0x94 with code 2 to
            // a function 20 request reads exception 2 on function 20.
            if (reply[1] == ((byte)req.ModbusFunc | 0x80))
                return String.Format("Контроллер ответил исключением {0} на функцию {1}", reply.Length > 2 ? reply[2] : 0, (int)req.ModbusFunc);
            // The length check also catches ASCII replies, whose length is not known beforehand.
            if (reply[1] != (byte)req.ModbusFunc || reply.Length != req.BytesToRead) return "Неверный ответ контроллера";
            return null;
        }
        private static object Answer(MdbsRequest req, byte[] reply)
        {
            switch (req.ModbusFunc)
            {
                case MdbsFunc.ReadHoldingRegisters:
                    // reply[2] is the byte count, so the copy holds exactly the register data, two
                    // bytes per register.
                    byte[] regs = new byte[reply[2]];
                    Array.Copy(reply, 3, regs, 0, regs.Length);
                    return regs;
                case MdbsFunc.ReadFileRecord:
                    byte[][] recs = new byte[req.RecordsBytes.Length][];
                    int a = 3;
                    for (int i = 0; i < recs.Length; i++)
                    {
                        // длина подответа, тип ссылки, данные записи
                        recs[i] = new byte[req.RecordsBytes[i]];
                        // The data starts two bytes past the sub-response length byte, after the
                        // reference type.
                        Array.Copy(reply, a + 2, recs[i], 0, recs[i].Length);
                        // The length byte counts the reference type and the data, so a 32-byte
                        // record with length 33 moves a from 3 to 37.
                        a += 1 + reply[a];
                    }
                    return recs;
            }
            return null;
        }

        ///-----------------------------------------------------------------
        public static int Crc16(byte[] bb, int count)
        {
            // Modbus CRC-16: start at 0xFFFF and shift right, with xor 0xA001 whenever the bit
            // shifted out is set.
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= bb[i];
                for (int j = 0; j < 8; j++)
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
        public static byte Lrc(byte[] bb, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++) sum += bb[i];
            // The two's complement of the byte sum, so all bytes plus the LRC add to zero modulo
            // 256; 0x10 and 0x03 give 0xED.
            return (byte)(-sum);
        }
    }

    /// <summary>
    /// A reply that arrived but fails its check.
    /// </summary>
    public class MdbsException : Exception
    {
        /// <summary>
        /// Run catches it, reports its message and keeps the port open.
        /// </summary>
        public MdbsException(string message) : base(message) { }
    }
}
