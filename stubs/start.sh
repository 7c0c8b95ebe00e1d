#!/usr/bin/env bash
# Starts the program together with its RWC5020A tester stand-in (rwc5020a.py): the stand-in answers on UDP at
# 127.0.0.1, port RWC_PORT of rwc5020.ini (default 5020), and on the serial port COM5, one end of a socat pty pair
# in the program's folder; the program runs with libptyioctl.so so that Mono's SerialPort opens that pty.
# The stand-ins end with the program. Build first (dotnet build).
set -eu
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/src/bin/Debug/net48"
cd "$bin"
# A first run points the tester address at this machine; later runs keep what the program saved.
[ -e rwc5020.ini ] || printf '[UTIL_ENV]\nIP_ADDR=127.0.0.1\n' > rwc5020.ini
port="$(sed -n 's/^RWC_PORT=//p' rwc5020.ini 2>/dev/null | head -n 1)"
socat pty,raw,echo=0,link=COM5 pty,raw,echo=0,link=rwc5020a.pty &
socat_pid=$!
for i in $(seq 50); do [ -e rwc5020a.pty ] && break; sleep 0.1; done
python3 "$root/stubs/rwc5020a.py" --port "${port:-5020}" --serial rwc5020a.pty &
tester_pid=$!
trap 'kill $tester_pid $socat_pid 2>/dev/null' EXIT
LD_PRELOAD="$bin/libptyioctl.so" MONO_IOMAP=all mono LoRa.exe
