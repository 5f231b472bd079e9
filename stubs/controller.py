#!/usr/bin/env python3
"""Stand-in for the controller (the heating-circuit valve controller): a Modbus slave on a serial line.

It is not the device: it holds a register image and the two archive files loaded from a plain text
data file (see controller.txt for the format), answers functions 3, 6, 16 and 20 in RTU and ASCII
(the framing of each request decides the framing of its reply), keeps what is written, answers
exception 2 for registers or records it does not hold, and stays silent for other device addresses
and for frames that fail their check. A clock write (function 16 from 44301) starts the minute at 0 seconds.

Usage: controller.py DATAFILE DEVICE   (DEVICE: the pseudo-terminal end made by socat)
"""
import os
import select
import sys
import termios
import tty


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def lrc(data):
    return -sum(data) & 0xFF


class Controller:
    def __init__(self, path):
        self.addr = 1
        self.regs = {}      # register number (44301 ...) -> word
        self.files = {}     # file number -> (words a record, {record number -> words})
        self.nrecs = {}     # file number -> records in the ring
        for line in open(path, encoding="utf-8"):
            words = line.split("#", 1)[0].split()
            if not words:
                continue
            key, args = words[0], words[1:]
            if key == "addr":
                self.addr = int(args[0])
            elif key == "reg":
                first = int(args[0])
                for i, w in enumerate(args[1:]):
                    self.regs[first + i] = int(w, 16)
            elif key == "file":
                file, nrecs, nwords = (int(a) for a in args)
                self.files[file] = (nwords, {})
                self.nrecs[file] = nrecs
            elif key == "rec":
                file, rec = int(args[0]), int(args[1])
                nwords, recs = self.files[file]
                data = [int(w, 16) for w in args[2:]]
                recs[rec] = (data + [0xFFFF] * nwords)[:nwords]
            else:
                raise ValueError("unknown line: " + line)

    def answer(self, pdu):
        """The reply PDU for a request PDU (function code first)."""
        fn = pdu[0]
        if fn == 3 and len(pdu) == 5:
            start, count = word(pdu, 1) + 40001, word(pdu, 3)
            if not 1 <= count <= 125:
                return bytes([fn | 0x80, 3])
            if any(r not in self.regs for r in range(start, start + count)):
                return bytes([fn | 0x80, 2])
            data = b"".join(self.regs[r].to_bytes(2, "big") for r in range(start, start + count))
            return bytes([fn, len(data)]) + data
        if fn == 6 and len(pdu) == 5:
            reg = word(pdu, 1) + 40001
            if reg not in self.regs:
                return bytes([fn | 0x80, 2])
            self.regs[reg] = word(pdu, 3)
            return pdu
        if fn == 16 and len(pdu) >= 6 and len(pdu) == 6 + pdu[5] and pdu[5] == 2 * word(pdu, 3):
            start, count = word(pdu, 1) + 40001, word(pdu, 3)
            if any(r not in self.regs for r in range(start, start + count)):
                return bytes([fn | 0x80, 2])
            for i in range(count):
                self.regs[start + i] = word(pdu, 6 + 2 * i)
            if start == 44301:
                self.regs[44302] &= ~0x1F   # the clock keeps date, hour and minute; seconds start at 0
            return pdu[:5]
        if fn == 20 and len(pdu) >= 2 and len(pdu) == 2 + pdu[1] and pdu[1] % 7 == 0:
            out = b""
            for a in range(2, len(pdu), 7):
                file, rec, count = word(pdu, a + 1), word(pdu, a + 3), word(pdu, a + 5)
                if pdu[a] != 6:
                    return bytes([fn | 0x80, 2])
                if file not in self.files or rec >= self.nrecs[file] or count > self.files[file][0]:
                    return bytes([fn | 0x80, 2])
                nwords, recs = self.files[file]
                data = recs.get(rec, [0xFFFF] * nwords)[:count]
                out += bytes([1 + 2 * count, 6]) + b"".join(w.to_bytes(2, "big") for w in data)
            if len(out) > 245:
                return bytes([fn | 0x80, 3])
            return bytes([fn, len(out)]) + out
        if fn in (3, 6, 16, 20):
            return bytes([fn | 0x80, 3])
        return bytes([fn | 0x80, 1])

    def frame(self, adu):
        """The reply ADU (address first) or None when the controller stays silent."""
        if len(adu) < 2 or adu[0] != self.addr:
            return None
        return bytes([self.addr]) + self.answer(adu[1:])


def word(data, i):
    return data[i] << 8 | data[i + 1]


def rtu_length(buf):
    """Length of the RTU frame at the start of buf, or None while it cannot be told yet."""
    if len(buf) < 2:
        return None
    fn = buf[1]
    if fn in (3, 6):
        return 8
    if fn == 16:
        return 9 + buf[6] if len(buf) >= 7 else None
    if fn == 20:
        return 5 + buf[2] if len(buf) >= 3 else None
    return None     # other functions: the frame ends with a pause


def main():
    ctrl = Controller(sys.argv[1])
    fd = os.open(sys.argv[2], os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    attrs = termios.tcgetattr(fd)
    attrs[3] &= ~termios.ECHO
    termios.tcsetattr(fd, termios.TCSANOW, attrs)
    print("ready", file=sys.stderr, flush=True)
    buf = b""
    while True:
        ready, _, _ = select.select([fd], [], [], 0.05)
        if ready:
            buf += os.read(fd, 1024)
        reply = None
        if buf[:1] == b":":
            end = buf.find(b"\n")
            if end < 0:
                if not ready:
                    buf = b""
                continue
            text, buf = buf[1:end].strip(), buf[end + 1:]
            try:
                adu = bytes.fromhex(text.decode("ascii"))
            except ValueError:
                continue
            if len(adu) < 3 or lrc(adu[:-1]) != adu[-1]:
                print("ASCII frame with a bad LRC dropped", file=sys.stderr, flush=True)
                continue
            out = ctrl.frame(adu[:-1])
            if out is not None:
                reply = b":" + (out + bytes([lrc(out)])).hex().upper().encode() + b"\r\n"
        elif buf:
            n = rtu_length(buf)
            if n is None and ready:
                continue
            if n is not None and len(buf) < n:
                if not ready:
                    buf = b""   # a pause inside a frame ends it
                continue
            adu, buf = (buf[:n], buf[n:]) if n else (buf, b"")
            if len(adu) < 4 or crc16(adu[:-2]) != adu[-2] | adu[-1] << 8:
                print("RTU frame with a bad CRC dropped", file=sys.stderr, flush=True)
                continue
            out = ctrl.frame(adu[:-2])
            if out is not None:
                crc = crc16(out)
                reply = out + bytes([crc & 0xFF, crc >> 8])
        if reply is not None:
            os.write(fd, reply)


if __name__ == "__main__":
    main()
