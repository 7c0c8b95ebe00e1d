#!/usr/bin/env python3
"""Stand-in for the RWC5020A LoRa tester, the device the program drives over LAN (UDP) and a serial line.

One text command a datagram or a line, one answer back:
  *IDN?, *SERIAL?        the identity
  CONF:<key> <value>     stores the value (answer OK)
  READ:<key>?            the stored value, NA when none; READ:<group>:...STATUS? BUSY while a run of the group
                         lasts, else IDLE; READ:SCREEN? a PNG of the screen (LAN only)
  EXEC:<group>:<action>  starts a run of the group (STOP ends it) (answer OK)
Licence and option queries (keys with LIC or OPTION) always answer NO: nothing is licensed.

Per-job behaviour goes in the sections at the end of this file: @job("GROUP:ACTION") is called on EXEC and returns
how long the run lasts in seconds; @query("KEY") answers READ:KEY? instead of the stored value.

Usage: rwc5020a.py [--host 127.0.0.1] [--port 5020] [--serial PATH_OF_THE_DEVICE_END_OF_A_PTY_PAIR]
"""
import argparse
import os
import socket
import struct
import threading
import time
import zlib

IDN = "RWC5020A,STAND-IN,SN00000001,1.00"
SERIAL = "SN00000001"

JOBS = {}     # "GROUP:ACTION" -> fn(tester, arg) -> run time in seconds
QUERIES = {}  # "KEY" -> fn(tester, arg) -> answer (str or bytes)


def job(name):
    def register(fn):
        JOBS[name] = fn
        return fn
    return register


def query(key):
    def register(fn):
        QUERIES[key] = fn
        return fn
    return register


class Tester:
    def __init__(self):
        self.conf = {}   # key -> value, as CONF stored them
        self.runs = {}   # group -> time its run ends
        self.lock = threading.Lock()

    def running(self, group):
        return self.runs.get(group, 0) > time.time()

    def handle(self, line):
        with self.lock:
            return self.dispatch(line.strip())

    def dispatch(self, line):
        if line == "*IDN?":
            return IDN
        if line == "*SERIAL?":
            return SERIAL
        head, _, arg = line.partition(" ")
        arg = arg.strip()
        if head.startswith("CONF:") and arg:
            self.conf[head[5:]] = arg
            return "OK"
        if head.startswith("READ:") and head.endswith("?"):
            key = head[5:-1]
            if "LIC" in key or "OPTION" in key:
                return "NO"
            if key in QUERIES:
                return QUERIES[key](self, arg)
            if key.endswith("STATUS"):
                return "BUSY" if self.running(key.split(":")[0]) else "IDLE"
            return self.conf.get(key, "NA")
        if head.startswith("EXEC:"):
            name = head[5:]
            group, _, action = name.rpartition(":")
            if action == "STOP":
                self.runs.pop(group, None)
            else:
                self.runs[group or name] = time.time() + (JOBS[name](self, arg) if name in JOBS else 1.0)
            return "OK"
        return "ERR"


def png(width, height, rows):
    """A PNG image of width x height from its rows of RGB bytes."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(b"".join(b"\0" + r for r in rows), 9)) + chunk(b"IEND", b""))


MODE_COLOURS = {"EDT": (40, 90, 160), "GWT": (40, 140, 70), "NST": (150, 90, 30)}


@query("SCREEN")
def screen(t, arg):
    # 800 x 480: a title bar in the colour of the tester mode, a green strip per running group.
    mode = t.conf.get("TESTER_MODE", "EDT")
    bar = next((c for m, c in MODE_COLOURS.items() if mode.startswith(m)), (90, 90, 90))
    busy = sum(1 for g in t.runs if t.running(g))
    top, body = bytes(bar) * 800, bytes((20, 20, 30)) * 800
    strip = bytes((40, 200, 40)) * 400 + body[:1200]
    return png(800, 480, [top if y < 40 else strip if 60 <= y < 60 + 30 * busy else body for y in range(480)])


def serve_udp(tester, host, port):
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind((host, port))
    while True:
        data, peer = sock.recvfrom(65536)
        answer = tester.handle(data.decode("latin-1"))
        sock.sendto(answer if isinstance(answer, bytes) else (answer + "\n").encode("latin-1"), peer)


def serve_serial(tester, path):
    fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
    pending = b""
    while True:
        pending += os.read(fd, 4096)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            if line.strip():
                answer = tester.handle(line.decode("latin-1"))
                os.write(fd, (answer if isinstance(answer, str) else "NA").encode("latin-1") + b"\n")


# ---- per-job behaviour of the other jobs' runs: add sections below this line ----


# ---- non-signalling MFG run and MAC send (issue 9) ----
# EXEC:NST:MFG:RUN starts a production run that tests one stand-in DUT after another until EXEC:NST:MFG:STOP.
# A DUT's test: 1 waiting for it and 2 preparing (MFG_WAIT_S each), 3 receiving its NST:MFG:PACKET_NUM packets,
# NST:MFG:INTERVAL s apart and cut off after NST:MFG:TIMEOUT s when that is set, then 4, its result, for
# MFG_RESULT_S. READ:NST:MFG:STATUS? gives that state (0 with no run). The result: POW? the DUT's power, sent at
# the configured RF:TX_POW; CF? its carrier, the configured RF:FREQ; PER? the packets lost, in %.
MFG_WAIT_S, MFG_RESULT_S = 0.6, 1.5


def mfg_packets(t):
    """(packets sent, packets received, seconds of receiving) of one DUT's test."""
    n = max(1, int(float(t.conf.get("NST:MFG:PACKET_NUM", "1"))))
    interval = float(t.conf.get("NST:MFG:INTERVAL", "0.05"))
    limit = float(t.conf.get("NST:MFG:TIMEOUT", "0"))
    rx = n if limit <= 0 or interval <= 0 else min(n, int(limit / interval))
    return n, rx, rx * interval


@job("NST:MFG:RUN")
def mfg_run(t, arg):
    t.mfg_start = time.time()
    return 24 * 3600.0


@query("NST:MFG:STATUS")
def mfg_status(t, arg):
    if not t.running("NST:MFG"):
        return "0"
    run = mfg_packets(t)[2]
    p = (time.time() - t.mfg_start) % (2 * MFG_WAIT_S + run + MFG_RESULT_S)
    return "1" if p < MFG_WAIT_S else "2" if p < 2 * MFG_WAIT_S else "3" if p < 2 * MFG_WAIT_S + run else "4"


@query("NST:MFG:POW")
def mfg_pow(t, arg):
    return t.conf.get("RF:TX_POW", "NA")


@query("NST:MFG:CF")
def mfg_cf(t, arg):
    return t.conf.get("RF:FREQ", "NA")


@query("NST:MFG:PER")
def mfg_per(t, arg):
    n, rx, _ = mfg_packets(t)
    return "%.2f" % (100.0 * (n - rx) / n)


@job("LINK:MAC_SEND")
def mac_send(t, arg):
    # READ:LINK:MAC_SEND_STATUS? is BUSY while the commands go to the DUT and its answers come back: 0.5 s each.
    return 0.5 * max(1, int(t.conf.get("LINK:NUM_OF_CMD", "1")))


def main():
    ap = argparse.ArgumentParser(description="RWC5020A tester stand-in")
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=5020)
    ap.add_argument("--serial", help="device end of a pty pair whose other end the program opens as COMn")
    args = ap.parse_args()
    tester = Tester()
    if args.serial:
        threading.Thread(target=serve_serial, args=(tester, args.serial), daemon=True).start()
    serve_udp(tester, args.host, args.port)


if __name__ == "__main__":
    main()
