#!/usr/bin/env bash
# Starts the program together with its RWC5020A tester stand-in (rwc5020a.py): the stand-in answers on UDP at
# 127.0.0.1, port RWC_PORT of rwc5020.ini (default 5020), and on the serial port COM5, one end of a socat pty pair
# in the program's folder; the program runs with libptyioctl.so so that Mono's SerialPort opens that pty.
# The gateway stand-in (lora_gw.py) forwards to the program's gateway port 1700 (the default of TB_GW_HOST_PORT);
# the two stand-ins send each other their radio packets on 127.0.0.1 ports 5030 (tester) and 5031 (gateway).
# The DUT, positioner and remote-controller stand-ins (devices.py) have COM6, COM7 and COM8.
# RWC5020A_OPTS gives the tester stand-in further options (e.g. "--rwc2020 --lbt-minute 5").
# The stand-ins end with the program. Build first (dotnet build).
set -eu
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$root/src/bin/Debug/net48"
cd "$bin"
# A first run points the tester and gateway addresses at this machine; later runs keep what the program saved.
[ -e rwc5020.ini ] || printf '[UTIL_ENV]\nIP_ADDR=127.0.0.1\nDUT_GW_ADDR=127.0.0.1\n' > rwc5020.ini
port="$(sed -n 's/^RWC_PORT=//p' rwc5020.ini 2>/dev/null | head -n 1)"
socat pty,raw,echo=0,link=COM5 pty,raw,echo=0,link=rwc5020a.pty &
socat_pid=$!
for i in $(seq 50); do [ -e rwc5020a.pty ] && break; sleep 0.1; done
python3 "$root/stubs/rwc5020a.py" --port "${port:-5020}" --serial rwc5020a.pty --radio 5030 --gw-radio 5031 ${RWC5020A_OPTS:-} &
tester_pid=$!
python3 "$root/stubs/lora_gw.py" --server 1700 --radio 5031 --tester 5030 &
gw_pid=$!
# The serial devices (devices.py): the DUT on COM6 (answering dut_cmds.txt), the positioner on COM7, and COM8 for the
# remote controller, which the user runs: python3 stubs/devices.py remote src/bin/Debug/net48/remote.pty "SET_IP 127.0.0.1"
pids=
for dev in 6:dut 7:positioner 8:remote; do
	socat pty,raw,echo=0,link=COM${dev%%:*} pty,raw,echo=0,link=${dev#*:}.pty &
	pids="$pids $!"
done
for i in $(seq 50); do [ -e dut.pty ] && [ -e positioner.pty ] && break; sleep 0.1; done
python3 "$root/stubs/devices.py" dut dut.pty "$root/stubs/dut_cmds.txt" &
pids="$pids $!"
python3 "$root/stubs/devices.py" positioner positioner.pty &
pids="$pids $!"
trap 'kill $tester_pid $gw_pid $socat_pid $pids 2>/dev/null' EXIT
# Mono's file dialogs open in the desktop folder and refuse to work when it does not exist (as on a machine with no
# desktop); they open in the program's folder instead.
[ -d "${XDG_DESKTOP_DIR:-$HOME/Desktop}" ] || export XDG_DESKTOP_DIR="$bin"
LD_PRELOAD="$bin/libptyioctl.so" MONO_IOMAP=all mono LoRa.exe
