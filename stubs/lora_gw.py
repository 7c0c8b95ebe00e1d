#!/usr/bin/env python3
"""Stand-in for the LoRa gateway under test in the gateway tests: a packet forwarder that speaks the Semtech UDP
protocol version 2 to the program (its network server), with a radio that hears what the RWC5020A stand-in
(rwc5020a.py) sends and sends what the program asks it to.

To the program at 127.0.0.1, port --server (the program's gateway port, TB_GW_HOST_PORT):
  PUSH_DATA (0x00) with an rxpk for each packet it receives, with a stat object every --stat seconds;
  PULL_DATA (0x02) every --keepalive seconds from its downlink socket; a PULL_RESP (0x03) that comes back there
  is sent on the air and answered with TX_ACK (0x05).
On the air, JSON datagrams on 127.0.0.1:
  it hears on port --radio: {"freq": MHz, "datr": "SF7BW125", "codr": "4/5", "pow": dBm at its antenna,
    "ppm": frequency error, "size": bytes, "data": base64, "cw": [offset MHz, dBc] of a CW interferer or null}
  it sends to port --tester: {"txpk": the txpk as the program sent it, "pow": the dBm it put out}
A packet is received when its level is above the sensitivity of its SF (SENS), its frequency error within
FOFS_PPM and a CW interferer below the level the gateway stands at its offset (blocking), each with a 2 dB
slope. RSSI is the level (+-1 dB), SNR the level above NOISE_FLOOR, at most 10 dB.

Usage: lora_gw.py --server PORT [--radio PORT] [--tester PORT] [--keepalive S] [--stat S] [--eui HEX]
"""
import argparse
import json
import math
import random
import socket
import struct
import threading
import time

SENS = {7: -124.0, 8: -127.0, 9: -130.0, 10: -133.0, 11: -135.5, 12: -137.0}  # dBm, 125 kHz
NOISE_FLOOR = -117.0  # dBm in 125 kHz
FOFS_PPM = 30.0
TX_ERROR = 0.5  # dB its output power strays from the power asked for
HOST = "127.0.0.1"


def blocking(ofs, sf):
    """dBc of a CW interferer at ofs MHz under which a packet of SF sf still gets through."""
    a = abs(ofs)
    return 5.0 + 2.5 * (sf - 7) + (0.0 if a < 0.2 else min(80.0, 40.0 + 20.0 * math.log10(a / 0.2)))


class Gateway:
    def __init__(self, args):
        self.args = args
        self.eui = bytes.fromhex(args.eui)
        self.up = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)    # PUSH_DATA, like a real forwarder
        self.down = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)  # PULL_DATA and the downlinks
        self.up.bind((HOST, 0))
        self.down.bind((HOST, 0))
        self.air = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        if args.radio:
            self.air.bind((HOST, args.radio))
        self.count = dict(rxnb=0, rxok=0, rxfw=0, ackr=0, dwnb=0, txnb=0)
        self.pushes = 0
        self.t0 = time.time()

    def header(self, ident, token=None):
        return struct.pack(">BHB", 2, random.getrandbits(16) if token is None else token, ident) + self.eui

    def push(self, obj):
        self.pushes += 1
        self.up.sendto(self.header(0x00) + json.dumps(obj).encode(), (HOST, self.args.server))

    def hear(self, p):
        sf = int(p["datr"][2:p["datr"].index("BW")])
        self.count["rxnb"] += 1
        margin = min(p["pow"] - SENS.get(sf, -120.0), FOFS_PPM - abs(p.get("ppm") or 0.0))
        if p.get("cw"):
            margin = min(margin, blocking(p["cw"][0], sf) - p["cw"][1])
        if random.random() >= min(1.0, max(0.0, (margin + 1.0) / 2.0)):
            return
        rssi = round(p["pow"] + random.uniform(-1.0, 1.0))
        lsnr = round(min(10.0, p["pow"] - NOISE_FLOOR) + random.uniform(-0.5, 0.5), 1)
        self.count["rxok"] += 1
        self.count["rxfw"] += 1
        self.push({"rxpk": [{
            "tmst": int((time.time() - self.t0) * 1e6) & 0xFFFFFFFF, "chan": 0, "rfch": 0, "freq": p["freq"],
            "stat": 1, "modu": "LORA", "datr": p["datr"], "codr": p.get("codr", "4/5"), "rssi": rssi, "lsnr": lsnr,
            "size": p.get("size", 0), "data": p.get("data", ""),
            "rsig": [{"ant": 0, "chan": 0, "rssic": rssi, "rssis": round(rssi + min(0.0, lsnr)), "lsnr": lsnr}]}]})

    def radio(self):
        while True:
            data, _ = self.air.recvfrom(65536)
            try:
                self.hear(json.loads(data.decode()))
            except (ValueError, KeyError, TypeError):
                pass

    def acks(self):  # PUSH_ACK on the up socket
        while True:
            data, _ = self.up.recvfrom(65536)
            if len(data) >= 4 and data[0] == 2 and data[3] == 0x01:
                self.count["ackr"] += 1

    def downlinks(self):  # PULL_ACK and PULL_RESP on the down socket
        while True:
            data, _ = self.down.recvfrom(65536)
            if len(data) < 4 or data[0] != 2 or data[3] != 0x03:
                continue
            token = struct.unpack(">H", data[1:3])[0]
            try:
                txpk = json.loads(data[4:].decode())["txpk"]
            except (ValueError, KeyError):
                continue
            print("PULL_RESP", json.dumps(txpk), flush=True)
            self.count["dwnb"] += 1
            self.down.sendto(self.header(0x05, token) + json.dumps({"txpk_ack": {"error": "NONE"}}).encode(),
                             (HOST, self.args.server))
            if self.args.tester:
                self.count["txnb"] += 1
                out = {"txpk": txpk, "pow": round(txpk.get("powe", 14) + random.uniform(-TX_ERROR, TX_ERROR), 2)}
                self.air.sendto(json.dumps(out).encode(), (HOST, self.args.tester))

    def run(self):
        for fn in (self.radio, self.acks, self.downlinks):
            threading.Thread(target=fn, daemon=True).start()
        next_pull = next_stat = time.time()
        while True:
            now = time.time()
            if now >= next_pull:
                self.down.sendto(self.header(0x02), (HOST, self.args.server))
                next_pull = now + self.args.keepalive
            if now >= next_stat:
                c = self.count
                self.push({"stat": {"time": time.strftime("%Y-%m-%d %H:%M:%S GMT", time.gmtime()), "rxnb": c["rxnb"],
                                    "rxok": c["rxok"], "rxfw": c["rxfw"],
                                    "ackr": round(100.0 * c["ackr"] / max(1, self.pushes), 1),
                                    "dwnb": c["dwnb"], "txnb": c["txnb"]}})
                next_stat = now + self.args.stat
            time.sleep(min(next_pull, next_stat) - now if min(next_pull, next_stat) > now else 0.01)


def main():
    ap = argparse.ArgumentParser(description="LoRa gateway stand-in (packet forwarder, protocol v2)")
    ap.add_argument("--server", type=int, default=1700, help="the program's gateway port at 127.0.0.1")
    ap.add_argument("--radio", type=int, help="port at 127.0.0.1 it hears the tester stand-in's packets on")
    ap.add_argument("--tester", type=int, help="radio port of the tester stand-in it sends downlinks to")
    ap.add_argument("--keepalive", type=float, default=10.0, help="seconds between PULL_DATA")
    ap.add_argument("--stat", type=float, default=30.0, help="seconds between status reports")
    ap.add_argument("--eui", default="AA555A0000000101", help="gateway EUI, 16 hex digits")
    Gateway(ap.parse_args()).run()


if __name__ == "__main__":
    main()
