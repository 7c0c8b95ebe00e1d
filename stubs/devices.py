#!/usr/bin/env python3
"""Stand-ins for the serial devices of the program (Python 3, standard library only). Each runs on the device end of
a socat pty pair whose other end the program opens as a COM port (stubs/start.sh makes them):

  dut PTY FILE           the DUT: answers each command of the command-list FILE (lines "command;answer") with its
                         answer, any other line with ERROR
  positioner PTY [SPD]   the antenna positioner: move_theta/move_phi STEPS turn theta/phi by STEPS / SPD degrees
                         (SPD steps a degree, default 1), move_theta_org/move_phi_org turn them back to 0,
                         set_phi_as_org makes the present phi 0; each command is acknowledged "OK THETA=.. PHI=.."
  remote PTY [LINE...]   the remote controller: sends each LINE (or each line typed on stdin) to the program's
                         remote port and prints the answers
"""
import os
import select
import sys


def lines(fd):
    pending = b""
    while True:
        pending += os.read(fd, 4096)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            yield line.decode("latin-1").strip()


def dut(fd, fname):
    answers = {}
    with open(fname) as f:
        for entry in f:
            cmd, _, answer = entry.rstrip("\r\n").partition(";")
            answers[cmd.strip()] = answer
    for line in lines(fd):
        if line:
            os.write(fd, (answers.get(line, "ERROR") + "\r\n").encode("latin-1"))


def positioner(fd, spd="1"):
    angle = {"theta": 0.0, "phi": 0.0}
    for line in lines(fd):
        word, _, arg = line.partition(" ")
        try:
            if word in ("move_theta", "move_phi"):
                angle[word[5:]] += float(arg) / float(spd)
            elif word in ("move_theta_org", "move_phi_org", "set_phi_as_org"):
                angle["theta" if "theta" in word else "phi"] = 0.0
            else:
                raise ValueError(line)
            answer = "OK THETA=%g PHI=%g" % (angle["theta"], angle["phi"])
        except ValueError:
            answer = "ERROR"
        os.write(fd, (answer + "\n").encode("latin-1"))


def remote(fd, *commands):
    for cmd in commands or sys.stdin:
        os.write(fd, (cmd.strip() + "\n").encode("latin-1"))
        # The first answer may take a while (a connect, a run); the rest follow it closely.
        wait = 60
        while select.select([fd], [], [], wait)[0]:
            sys.stdout.write(os.read(fd, 4096).decode("latin-1"))
            sys.stdout.flush()
            wait = 1


if __name__ == "__main__":
    if len(sys.argv) < 3 or sys.argv[1] not in ("dut", "positioner", "remote"):
        sys.exit(__doc__)
    device = os.open(sys.argv[2], os.O_RDWR | os.O_NOCTTY)
    globals()[sys.argv[1]](device, *sys.argv[3:])
