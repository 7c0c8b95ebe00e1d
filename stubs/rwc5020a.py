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
                   [--radio PORT] [--gw-radio PORT] [--rwc2020]   (gateway tests: the air link to lora_gw.py)
"""
import argparse
import base64
import json
import math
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


# -- performance (PER RX1/RX2 sensitivity, TX power): the DUT it measures has a sensitivity of DUT_SENS dBm and
#    sends at DUT_MAX_POW dBm less 2 dB a TX power index (CONF:LINK:ADR_TX_POW) --
DUT_SENS = -120.0
DUT_MAX_POW = 14.0
SENS_STEP_TIME = 0.1  # seconds a power step takes


def conf_float(t, key, default):
    try:
        return float(t.conf.get(key, default))
    except ValueError:
        return default


def sens_steps(t):
    return max(1, int(conf_float(t, "SENS:NUM_POW", 1)))


@job("SENS:RUN")
def sens_run(t, arg):
    t.sens_start = time.time()
    return sens_steps(t) * SENS_STEP_TIME


@query("SENS:PROGRESS")
def sens_progress(t, arg):
    # power steps measured since the run started
    if not hasattr(t, "sens_start"):
        return "0"
    return str(min(sens_steps(t), int((time.time() - t.sens_start + 0.01) / SENS_STEP_TIME)))


@query("SENS:LEVEL")
def sens_level(t, arg):
    # "level,PER" of step n (0 first): the level the tester sent and the PER the DUT showed at it
    step = int(arg or 0)
    if step >= int(sens_progress(t, "")):
        return "NA"
    level = conf_float(t, "SENS:START_POW", -100.0) - step * conf_float(t, "SENS:STEP_POW", 1.0)
    per = 1.0 / (1.0 + 10 ** ((level - DUT_SENS) / 2.0))
    return "%.1f,%.4f" % (level, per)


def tx_pow(t):
    return DUT_MAX_POW - 2.0 * conf_float(t, "LINK:ADR_TX_POW", 0)


for key, offset in (("POW:ALL:MIN", -0.4), ("POW:ALL:MAX", 0.4), ("POW:CH_0:MIN", -0.2),
                    ("POW:CH_0:AVG", 0.0), ("POW:CH_0:MAX", 0.2)):
    query(key)(lambda t, arg, o=offset: "%.2f" % (tx_pow(t) + o))


# -- gateway tests: NST_TX (the tester sends packets to a gateway DUT, an RWC2020A adds a CW interferer) and NST_RX
#    (it measures the gateway's downlinks). Packets go over the air as JSON datagrams on 127.0.0.1 to and from the
#    gateway stand-in (lora_gw.py, which documents their form): --gw-radio is its radio port, --radio ours --
AIR = {"sock": None, "gw": None}


def gw_conf(t, key, default):
    try:
        return float(t.conf.get(key, default))
    except ValueError:
        return default


def gw_burst(packet, n, gap):
    for i in range(n):
        if AIR["gw"]:
            AIR["sock"].sendto(json.dumps(packet).encode(), ("127.0.0.1", AIR["gw"]))
        time.sleep(gap)


@job("NST:TX:RUN")
def nst_tx_run(t, arg):
    # REPEAT_NUM packets of NST:TX:SF at RF:TX_POW dBm (the level at the DUT) on RF:FREQ MHz, RF:FREQ_OFFSET Hz
    # off, INTERVAL seconds apart; the RWC2020A, while its RF_OUT is ON, adds a tone CH_POW "<offset MHz> <dBc>"
    freq = gw_conf(t, "RF:FREQ", 868.1)
    size = int(gw_conf(t, "NST:TX:PAYLOAD_SIZE", 16))
    try:
        data = base64.b64encode(bytes.fromhex(t.conf.get("NST:TX:PAYLOAD", "0x" + "00" * size)[2:])).decode()
    except ValueError:
        data = ""
    cw = None
    if t.conf.get("RWC2020:RF_OUT") == "ON":
        try:
            cw = [float(v) for v in (t.conf.get("RWC2020:CH_POW", "0 0").split() + ["0", "0"])[:2]]
        except ValueError:
            pass
    packet = {"freq": freq, "datr": "SF%dBW125" % gw_conf(t, "NST:TX:SF", 7), "codr": "4/5",
              "pow": gw_conf(t, "RF:TX_POW", -60.0), "ppm": gw_conf(t, "RF:FREQ_OFFSET", 0.0) / freq,
              "size": size, "data": data, "cw": cw}
    n, gap = int(gw_conf(t, "NST:TX:REPEAT_NUM", 1)), gw_conf(t, "NST:TX:INTERVAL", 1.0)
    threading.Thread(target=gw_burst, args=(packet, n, gap), daemon=True).start()
    return n * gap + 0.05


@query("NST:TX:STATUS")
def nst_tx_status(t, arg):
    return "BUSY" if t.running("NST:TX") else "IDLE"


@job("NST:RX:RUN")
def nst_rx_run(t, arg):
    t.gw_pows = []  # output powers of the gateway's packets on RF:FREQ with NST:RX:SF, until EXEC:NST:RX:STOP
    return 3600.0


def gw_hear(t):
    while True:
        data, _ = AIR["sock"].recvfrom(65536)
        try:
            msg = json.loads(data.decode())
            txpk = msg["txpk"]
            with t.lock:
                if (t.running("NST:RX") and t.conf.get("TESTER_MODE") == "NST_RX"
                        and abs(float(txpk["freq"]) - gw_conf(t, "RF:FREQ", 0)) < 0.01
                        and txpk.get("datr") == "SF%dBW125" % gw_conf(t, "NST:RX:SF", 7)):
                    t.gw_pows.append(float(msg["pow"]))
        except (ValueError, KeyError, TypeError):
            pass


def gw_pow(fn):
    return lambda t, arg: "%.2f" % fn(t.gw_pows) if getattr(t, "gw_pows", None) else "NA"


query("NST:RX:POW_AVG")(gw_pow(lambda p: sum(p) / len(p)))
query("NST:RX:POW_MIN")(gw_pow(min))
query("NST:RX:POW_MAX")(gw_pow(max))
query("NST:RX:PKT_CNT")(lambda t, arg: str(len(getattr(t, "gw_pows", []))))


def start_air(tester, radio, gw_radio, rwc2020):
    if rwc2020:  # an RWC2020A is attached
        query("RWC2020:CONNECTED")(lambda t, arg: "YES")
    AIR["sock"] = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    AIR["sock"].bind(("127.0.0.1", radio or 0))
    AIR["gw"] = gw_radio
    threading.Thread(target=gw_hear, args=(tester,), daemon=True).start()


# ---- non-signalling MFG run and MAC send ----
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


# -- link messages: queue_link_msg(t, group, delay, fields) puts a message (its fields joined by tabs, the form the
#    program's show_link_msg_while_certi takes: colour code, the columns, the raw data last) into the tester's
#    link-message queue, which READ:LINK:LINK_MSG? hands out oldest first once `delay` seconds have passed (NA when
#    none is due). The messages of a run that was stopped (EXEC:<group>:STOP) are dropped. Uplinks go at the data
#    rate a LinkADRReq set (LINK:ADR_DR), else at PROTOCOL:UPLINK_DR, with the DUT's power (tx_pow); downlinks at
#    PROTOCOL:RX2_DR (RX2) with the tester's RF:TX_POW. --


def queue_link_msg(t, group, delay, fields):
    if not hasattr(t, "link_msgs"):
        t.link_msgs = []
    t.link_msgs.append((time.time() + delay, group, "\t".join(fields)))


def link_rate(value):
    # a data rate as the program configures it, e.g. DR3_SF9BW125: DR number, SF and bandwidth ("3", "SF9", "BW125")
    dr, _, rate = value.partition("_")
    sf, bw, khz = rate.partition("BW")
    return dr[2:], sf, bw + khz


def uplink_rate(t):
    return link_rate(t.conf.get("LINK:ADR_DR") or t.conf.get("PROTOCOL:UPLINK_DR") or "DR5_SF7BW125")


@query("LINK:LINK_MSG")
def read_link_msg(t, arg):
    now = time.time()
    t.link_msgs = [m for m in getattr(t, "link_msgs", []) if t.runs.get(m[1], 0) >= m[0]]
    due = [m for m in t.link_msgs if m[0] <= now]
    if not due:
        return "NA"
    t.link_msgs.remove(due[0])
    return due[0][2]


# -- certification items: CONF:CERTI:ITEM <name> chooses the item, EXEC:CERTI:START runs it for --certi-time seconds
#    (READ:CERTI:STATUS? BUSY meanwhile; an uplink and a downlink link message a second), EXEC:CERTI:STOP ends it
#    early. Once it has run to its end READ:CERTI:VERDICT? answers PASS, or FAIL for the items named in
#    --certi-fail, and READ:CERTI:REASON? why (NONE for a PASS); before that, or after a stop, both answer NONE.
#    The certification page prints a message's row (all but the raw data) with no line end of its own, so these
#    messages end their row with one, after the count --
CERTI = {"fail": set(), "time": 2.0}


@job("CERTI:START")
def certi_start(t, arg):
    t.certi = item = t.conf.get("CERTI:ITEM", "")
    up = uplink_rate(t) + ("%g" % tx_pow(t),)
    down = link_rate(t.conf.get("PROTOCOL:RX2_DR", "DR0_SF12BW125")) + ("%g" % conf_float(t, "RF:TX_POW", 14),)
    for k in range(int(CERTI["time"])):
        fcnt = "%03d" % k
        queue_link_msg(t, "CERTI", k + 0.2, ["B", "U", "0", *up, "0.061", "000", fcnt, "N", "N", "N", "N", "N",
                                            "224", "CNF", "400", item, "%d\n" % (k + 1), "80 01 00 00 00 00 " + fcnt])
        queue_link_msg(t, "CERTI", k + 0.7, ["K", "D", "0", *down, "0.061", "2", fcnt, "N", "Y", "N", "N", "N",
                                            "224", "CNF", "400", "ACK", "%d\n" % (k + 1), "A0 01 00 00 00 20 " + fcnt])
    return CERTI["time"]


@query("CERTI:VERDICT")
def certi_verdict(t, arg):
    item = getattr(t, "certi", "")
    if not item or "CERTI" not in t.runs or t.running("CERTI"):
        return "NONE"
    return "FAIL" if item in CERTI["fail"] else "PASS"


@query("CERTI:REASON")
def certi_reason(t, arg):
    return "THE DUT DID NOT ANSWER (--certi-fail)" if certi_verdict(t, arg) == "FAIL" else "NONE"


# -- RF certification: the DUT in the chamber sends DUT_RF_POW dBm from every direction, 3 m from the antenna; the
#    tester receives it less the free-space loss at the configured frequency and the path loss --
DUT_RF_POW = 14.0


@query("RF:RX_POW")
def rf_rx_pow(t, arg):
    fspl = 20 * math.log10(3.0) + 20 * math.log10(conf_float(t, "RF:FREQ", 868.1)) - 27.55
    return "%.2f" % (DUT_RF_POW - fspl - conf_float(t, "RF:PATH_LOSS", 0))


# -- link runs: EXEC:LINK:RUN runs the link for LINK_RUN_TIME seconds (EXEC:LINK:STOP ends it early); meanwhile the
#    DUT's uplinks, one a LINK_PERIOD, go into the link-message queue. A new run replaces the messages of the last --
LINK_PERIOD, LINK_RUN_TIME = 1.0, 3600.0


@job("LINK:RUN")
def link_run(t, arg):
    t.link_msgs = [m for m in getattr(t, "link_msgs", []) if m[1] != "LINK"]
    _, sf, bw = uplink_rate(t)
    pow_dbm = "%gdBm" % tx_pow(t)
    for n in range(1, int(LINK_RUN_TIME / LINK_PERIOD)):
        queue_link_msg(t, "LINK", n * LINK_PERIOD, ["B", "%.1f" % (n * LINK_PERIOD), str(n % 8), sf, bw + "kHz",
                                                    pow_dbm, "0.062", "%03d" % n, "050", "08", "N", "N", "N", "255",
                                                    "01", "12", "NONE", "UNCNF", "0x01", "40%08X" % n])
    return LINK_RUN_TIME


# -- LBT: EXEC:LBT:RUN runs the LBT test of LBT:MODE while the RWC2020A's RF_OUT is ON (else the channels stay free).
#    CHANNEL: for LBT:DURATION minutes (a minute lasts --lbt-minute s) the RWC2020A occupies each channel LBT:CH_00..07
#    at LBT:REF_POW dBm plus its relative power in dB (OFF: free); the tester counts it busy at REF_POW or more.
#    BURST: LBT:ITERATION times the RWC2020A sends LBT:NORMAL_POW dBm for LBT:NORMAL_TIME s, then LBT:BURST_POW dBm
#    for LBT:BURST_TIME s on the DUT's channel; the tester counts the channel busy under the stronger of the two.
#    Its DUT tries an uplink every DUT_LBT_PERIOD s of the test on the channels in turn and keeps off a channel where
#    it hears DUT_LBT_THRESHOLD dBm or more (--lbt-ignore-busy: it sends anyway). Once the run has ended
#    READ:LBT:RESULT? gives the uplinks sent on free and on busy channels and READ:LBT:VERDICT? PASS when none went on
#    a busy one, else FAIL; before that, or after a stop, both answer NONE --
LBT = {"minute": 60.0, "ignore_busy": False}
DUT_LBT_THRESHOLD, DUT_LBT_PERIOD = -80.0, 0.5


def lbt_burst(t):
    """(normal power, normal time, burst power, burst time) of a burst-mode run"""
    return (conf_float(t, "LBT:NORMAL_POW", 0), max(0.0, conf_float(t, "LBT:NORMAL_TIME", 0)),
            conf_float(t, "LBT:BURST_POW", 0), max(0.0, conf_float(t, "LBT:BURST_TIME", 0)))


def lbt_level(t, s, ch):
    """(level in dBm, None when free; busy) that the RWC2020A gives channel ch at second s of the test"""
    if t.conf.get("RWC2020:RF_OUT") != "ON":
        return None, False
    if t.conf.get("LBT:MODE") == "BURST":
        normal, n_time, burst, b_time = lbt_burst(t)
        p = normal if s % (n_time + b_time) < n_time else burst
        return p, p > min(normal, burst)
    ref = conf_float(t, "LBT:REF_POW", 0)
    try:
        p = ref + float(t.conf.get("LBT:CH_%02d" % ch, "OFF"))
    except ValueError:
        return None, False
    return p, p >= ref


@job("LBT:RUN")
def lbt_run(t, arg):
    if t.conf.get("LBT:MODE") == "BURST":
        normal, n_time, burst, b_time = lbt_burst(t)
        length = run = max(0, int(conf_float(t, "LBT:ITERATION", 0))) * (n_time + b_time)
    else:
        length = max(0.0, conf_float(t, "LBT:DURATION", 0)) * 60
        run = length * LBT["minute"] / 60
    t.lbt_sent = [0, 0]  # uplinks on free, on busy channels
    for k in range(int(length / DUT_LBT_PERIOD)):
        level, busy = lbt_level(t, k * DUT_LBT_PERIOD, k % 8)
        if level is None or level < DUT_LBT_THRESHOLD or LBT["ignore_busy"]:
            t.lbt_sent[busy] += 1
    return run


def lbt_done(t):
    return hasattr(t, "lbt_sent") and "LBT" in t.runs and not t.running("LBT")


@query("LBT:RESULT")
def lbt_result(t, arg):
    return "TX ON FREE CH %d / TX ON BUSY CH %d" % tuple(t.lbt_sent) if lbt_done(t) else "NONE"


@query("LBT:VERDICT")
def lbt_verdict(t, arg):
    return ("FAIL" if t.lbt_sent[1] else "PASS") if lbt_done(t) else "NONE"


def main():
    ap = argparse.ArgumentParser(description="RWC5020A tester stand-in")
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=5020)
    ap.add_argument("--serial", help="device end of a pty pair whose other end the program opens as COMn")
    ap.add_argument("--radio", type=int, help="port at 127.0.0.1 it hears the gateway stand-in's packets on")
    ap.add_argument("--gw-radio", type=int, help="radio port of the gateway stand-in (lora_gw.py)")
    ap.add_argument("--rwc2020", action="store_true", help="an RWC2020A (CW interferer) is attached")
    ap.add_argument("--certi-fail", default="", help="certification items (comma-separated) whose verdict is FAIL")
    ap.add_argument("--certi-time", type=float, default=2.0, help="seconds a certification item runs")
    ap.add_argument("--lbt-minute", type=float, default=60.0, help="seconds a minute of an LBT channel-mode run lasts")
    ap.add_argument("--lbt-ignore-busy", action="store_true", help="its DUT sends on busy channels too (LBT FAIL)")
    args = ap.parse_args()
    CERTI.update(fail=set(args.certi_fail.split(",")) - {""}, time=args.certi_time)
    LBT.update(minute=args.lbt_minute, ignore_busy=args.lbt_ignore_busy)
    tester = Tester()
    start_air(tester, args.radio, args.gw_radio, args.rwc2020)
    if args.serial:
        threading.Thread(target=serve_serial, args=(tester, args.serial), daemon=True).start()
    serve_udp(tester, args.host, args.port)


if __name__ == "__main__":
    main()
