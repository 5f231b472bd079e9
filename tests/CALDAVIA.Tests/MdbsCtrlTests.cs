/*
 * Sends single Modbus read requests through MdbsCtrl in both framings, mode 0 checked by CRC and
 * mode 1 by LRC, and checks the reply event and the failure messages. Most requests go to the
 * device on Ui.Port. The checksum test instead builds its own pty pair with socat and answers from
 * a thread with a spoiled check. Text raised by MdbsMessEvent is collected in messages, which the
 * tests assert on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CALDAVIA.Tests
{
    public class MdbsCtrlTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this list starts empty every time.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        private MdbsCtrlEventsArg Request(Action<MdbsCtrl> send, int mode = 0, int addr = 16, string port = null)
        {
            return Ui.Request(send, port ?? Ui.Port, mode, addr, messages);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void RequestIsAnsweredThroughTheStandIn(int mode)
        {
            // Tag 7 comes back in e.Tag; 20 registers of two bytes each make the 40-byte answer,
            // and bytes 34 to 39 hold registers 17 to 19.
            MdbsCtrlEventsArg e = Request(c => c.ReadRegs(7, ID.Curr, 20), mode);
            Assert.True(e.NotError);
            Assert.Equal(7, e.Tag);
            byte[] bytes = (byte[])e.AnswerObject;
            Assert.Equal(40, bytes.Length);
            Assert.Equal("123456", Encoding.ASCII.GetString(bytes, 34, 6));
            Assert.Empty(messages);
        }

        [Fact]
        public void OtherDeviceAddressTimesOut()
        {
            // No device answers at address 17, so the request ends by timeout with no answer
            // object.
            MdbsCtrlEventsArg e = Request(c => c.ReadRegs(1, ID.Curr, 20), addr: 17);
            Assert.False(e.NotError);
            Assert.Null(e.AnswerObject);
            Assert.Equal(new[] { "Нет ответа от контроллера" }, messages);
        }

        [Fact]
        public void ExceptionReplyIsAnError()
        {
            // The device replies to this register with Modbus exception code 2, which is reported
            // as a message rather than as an answer.
            MdbsCtrlEventsArg e = Request(c => c.ReadRegs(1, 44500, 2));
            Assert.False(e.NotError);
            Assert.Contains("исключением 2", Assert.Single(messages));
        }

        /// <summary>
        /// A device that answers one request with its check spoiled.
        /// </summary>
        private static void AnswerSpoiled(string path, int mode)
        {
            try
            {
                // A one-byte buffer keeps reads from pulling more than the request out of the pty.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                {
                    // Address 16, function 3, a byte count of 2 and the value 1, followed by two
                    // check bytes that are filled in below.
                    byte[] reply = { 16, 3, 2, 0, 1, 0, 0 };
                    if (mode == 0)
                    {
                        // Skips the 8-byte RTU request: address, function, start, count and CRC.
                        for (int i = 0; i < 8; i++) fs.ReadByte();
                        // XOR with 0xFF changes the low byte, so the CRC can no longer match; the
                        // CRC is then stored low byte first.
                        int crc = MdbsCtrl.Crc16(reply, 5) ^ 0xFF;
                        reply[5] = (byte)crc;
                        reply[6] = (byte)(crc >> 8);
                    }
                    else
                    {
                        // An ASCII request ends at the line feed.
                        while (fs.ReadByte() != '\n') { }
                        // The hex text encodes the same five bytes; adding 1 to their LRC spoils
                        // the check.
                        reply = Encoding.ASCII.GetBytes(":1003020001" + (MdbsCtrl.Lrc(reply, 5) + 1).ToString("X2") + "\r\n");
                    }
                    fs.Write(reply, 0, reply.Length);
                    fs.Flush();
                }
            }
            catch (IOException)
            {
                // the test then sees no reply
            }
        }

        [Theory]
        [InlineData(0, "Ошибка CRC")]
        [InlineData(1, "Ошибка LRC")]
        public void CorruptedCheckIsAnError(int mode, string error)
        {
            string dir = Path.Combine(Path.GetTempPath(), "caldavia-fake-" + mode);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            // socat links two raw, non-echoing ptys: prog is the program's side and dev is the
            // device's side.
            Process socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0}/prog pty,raw,echo=0,link={0}/dev", dir));
            try
            {
                // Waits up to five seconds for socat to create both links.
                Ui.Pump(() => File.Exists(dir + "/prog") && File.Exists(dir + "/dev"), 5);
                // Runs as a background thread so that a read still blocked after the test cannot
                // keep the process alive.
                Thread device = new Thread(() => AnswerSpoiled(dir + "/dev", mode)) { IsBackground = true };
                device.Start();
                MdbsCtrlEventsArg e = Request(c => c.ReadRegs(1, ID.Curr, 1), mode, port: dir + "/prog");
                Assert.False(e.NotError);
                Assert.StartsWith(error, Assert.Single(messages));
            }
            finally
            {
                // Runs even after a failed assert, so the next run finds no socat process and no
                // leftover links.
                socat.Kill();
                socat.WaitForExit();
                Directory.Delete(dir, true);
            }
        }
    }
}
