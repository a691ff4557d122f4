#!/usr/bin/env python3
"""Receipt printer stand-in (a plain stand-in for the device; see README "Stand-ins").

Listens on TCP (the network port IOConnection opens as "TCP:<ip>") and on a pseudo-terminal (the serial and
USB port forms), logs every byte it receives, and answers the queries the program sends from its
own state, which the program's write commands change. Answers discovery queries on UDP.
Settings (environment): JALMETIX_PRINTER_ADDRESS, JALMETIX_PRINTER_PORT, JALMETIX_DISCOVERY_PORT,
JALMETIX_STANDIN_DIR (log, pty link, offline flag), JALMETIX_PRINTER_MODEL, _VERSION, _EMULATION,
_MAC, _IP_METHOD. The printer is offline while the file <JALMETIX_STANDIN_DIR>/offline exists.
"""
import os, socket, sys, threading, tty

env = os.environ.get
ADDRESS = env("JALMETIX_PRINTER_ADDRESS", "127.0.0.1")
PORT = int(env("JALMETIX_PRINTER_PORT", "9100"))
DISCOVERY_PORT = int(env("JALMETIX_DISCOVERY_PORT", "22222"))
DIR = env("JALMETIX_STANDIN_DIR", "/tmp/jalmetix-standin")
MODEL = env("JALMETIX_PRINTER_MODEL", "TSP650II")  # one of PrinterUtility MainPresenter.parseFirmwareString's
VERSION = env("JALMETIX_PRINTER_VERSION", "1.0")
EMULATION = env("JALMETIX_PRINTER_EMULATION", "StarLineMode")
MAC = env("JALMETIX_PRINTER_MAC", "02-00-00-00-00-01")
IP_METHOD = env("JALMETIX_PRINTER_IP_METHOD", "DHCP")  # one of NetworkPrinterDiscovery ConvertStringToIPProtocol's
LOGO_CAPACITY = 393216  # bytes of logo memory
MSW_DEFAULTS = [0] * 16  # factory default memory switches, banks 0-F

# Command forms: (first bytes, length of the fixed part, bytes of the little-endian length after it).
FORMS = ((b"\x1b#*", 5, 0),            # firmware query
         (b"\x1b#?", 5, 0),            # status query of the port library stand-in (its own form)
         (b"\x1b#", 10, 0),            # memory switch read: ESC # N ? 0000 LF NUL
         (b"\x1b\x1d#", 11, 0),        # memory switch set/clear/store/reset: ESC GS # c xxxxx LF NUL
         (b"\x1b\x1d)L", 6, 2),        # logo queries ESC GS ) L pL pH m ...
         (b"\x1b\x1d8L", 8, 4),        # logo commands GS 8 L p1-p4 m fn ..., with ESC for Star
         (b"\x1d8L", 7, 4))


def crc16(data):
    """CRC-16/CCITT-FALSE (polynomial 0x1021, start 0xFFFF), 4 upper-case hex digits as LogoStoreFn2 compares."""
    crc = 0xFFFF
    for byte in data:
        crc ^= byte << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021 if crc & 0x8000 else crc << 1) & 0xFFFF
    return b"%04X" % crc


def size(b):
    """Length of the command at the start of b; 0 while b is too short to tell; None for no command."""
    for head, fixed, length_bytes in FORMS:
        if b[:len(head)] != head[:len(b)]:
            continue
        if len(b) < fixed:
            return 0
        return fixed + int.from_bytes(b[fixed - length_bytes:fixed], "little")
    return None


class Printer:
    def __init__(self):
        self.lock = threading.Lock()
        self.msw = list(MSW_DEFAULTS)      # stored memory switches (what reads return)
        self.pending = list(MSW_DEFAULTS)  # set/clear change these; store copies them
        self.logos = {}                    # key code (2 bytes) -> stored image bytes
        self.log = open(os.path.join(DIR, "printer.log"), "w")

    def write_log(self, who, text):
        with self.lock:
            self.log.write("%s %s\n" % (who, text))
            self.log.flush()

    def feed(self, who, buf, data, send):
        """Logs data, runs each complete command in buf + data, sends the replies; returns the rest."""
        self.write_log(who, data.hex(" "))
        buf += data
        while buf:
            n = size(buf)
            if n is None:
                buf = buf[1:]
                continue
            if n == 0 or n > len(buf):
                break
            with self.lock:
                try:
                    reply = self.run(buf[:n])
                except ValueError:  # not the form it started like
                    reply = None
            buf = buf[n:]
            if reply:
                send(reply)
        return buf

    def logo_size(self, key):
        return len(self.logos[key]) + 14  # LogoStoreFn2 Logo.FileSize: image bytes + 14

    def run(self, c):
        if c[:3] == b"\x1b#*":  # PrinterUtility MainPresenter.cs:405-446
            return b"\x1b#*," + ("%s Ver%s" % (MODEL, VERSION)).encode() + b"\n\0"
        if c[:3] == b"\x1b#?":
            return b"\x1b#?," + (b"1" if os.path.exists(os.path.join(DIR, "offline")) else b"0") + b"\n\0"
        if c[:2] == b"\x1b#":  # reply form: Helpers StarCommandBuilder.BuildMswBankDataRegularExpression
            return c[:3] + b",%04X\n\0" % self.msw[int(c[2:3], 16)] if c[3:4] == b"?" else None
        if c[:3] == b"\x1b\x1d#":
            op = c[3:4]
            if op in (b"+", b"-"):
                bank, bits = int(c[4:5], 16), int(c[5:9], 16)
                self.pending[bank] = self.pending[bank] | bits if op == b"+" else self.pending[bank] & ~bits
            elif op in (b"W", b"T"):
                self.msw = list(self.pending)
            elif op == b"*":
                self.pending = list(MSW_DEFAULTS)
            return None
        if c[:4] == b"\x1b\x1d)L":  # LogoStoreFn2 Printer.cs:205-340
            m, key = c[6:7], c[7:9]
            if m == b"2":
                return c[:9] + b"".join(self.logos) + b"\n\0"
            if m == b"1":
                return c[:9] + (str(self.logo_size(key)).encode() if key in self.logos else b"") + b"\n\0"
            if m == b"0":
                return c[:9] + (crc16(self.logos[key]) if key in self.logos else b"") + b"\n\0"
            return None
        c = c[1:] if c[0] == 0x1b else c  # GS 8 L: LogoStoreFn2 ESCPOSPrinter.cs, StarLinePrinter.cs
        fn, used = c[8:9], sum(self.logo_size(k) for k in self.logos)
        if fn == b"0":
            return b"70%d\0" % LOGO_CAPACITY
        if fn == b"3":
            return b"71%d\0" % (LOGO_CAPACITY - used)
        if fn == b"@":
            return b"7r@" + b"".join(self.logos) + b"\0"
        if fn == b"A":
            self.logos.clear()
        elif fn == b"B":
            self.logos.pop(c[9:11], None)
        elif fn == b"C":  # 0 k1 k2 b xL xH yL yH c, then the image (Helpers ESCPOSCommandBuilder.BuildLogoStoreCommand2)
            key, image = c[10:12], c[18:]
            if used - (self.logo_size(key) if key in self.logos else 0) + len(image) + 14 <= LOGO_CAPACITY:
                self.logos[key] = image
        return None

    def discovery_record(self):
        return ("ip=%s\nmac=%s\nsubnet=255.0.0.0\ngateway=0.0.0.0\nmethod=%s\nmfg=Jalmetix\ncmd=%s\nmdl=%s\n"
                "cls=PRINTER\nname=%s\nversion=%s\n" % (ADDRESS, MAC, IP_METHOD, EMULATION, MODEL, MODEL, VERSION)).encode()


def serve_tcp(printer, conn, who):
    buf = b""
    with conn:
        try:
            while True:
                data = conn.recv(65536)
                if not data:
                    break
                buf = printer.feed(who, buf, data, conn.sendall)
        except OSError:
            pass
    printer.write_log(who, "closed")


def main():
    os.makedirs(DIR, exist_ok=True)
    printer = Printer()
    server = socket.create_server((ADDRESS, PORT), reuse_port=False)
    udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    udp.bind((ADDRESS, DISCOVERY_PORT))
    master, slave = os.openpty()
    tty.setraw(slave)  # the printer keeps the slave open, so the port library may open and close it
    link = os.path.join(DIR, "pty")
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)

    def serve_pty():
        buf = b""
        while True:
            buf = printer.feed("pty", buf, os.read(master, 65536), lambda reply: os.write(master, reply))

    def serve_udp():
        while True:
            data, peer = udp.recvfrom(2048)
            printer.write_log("udp-%s:%d" % peer, data.hex(" "))
            if data.startswith(b"DISCOVER?"):
                udp.sendto(printer.discovery_record(), peer)

    threading.Thread(target=serve_pty, daemon=True).start()
    threading.Thread(target=serve_udp, daemon=True).start()
    print("printer stand-in %s: TCP %s:%d, UDP %d, pty %s (link %s), log %s"
          % (MODEL, ADDRESS, PORT, DISCOVERY_PORT, os.ttyname(slave), link, printer.log.name), flush=True)
    count = 0
    while True:
        conn, peer = server.accept()
        count += 1
        who = "tcp-%d" % count
        printer.write_log(who, "opened from %s:%d" % peer)
        threading.Thread(target=serve_tcp, args=(printer, conn, who), daemon=True).start()


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
