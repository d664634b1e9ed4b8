#!/usr/bin/env python3
"""Stand-in LED controller for 002_MimeTor on a pseudo-terminal.

Usage: python3 led_controller.py [file names...]
Prints the pty path to type into the port box, then logs every line it gets
("RX ...") and what it answers ("TX ..."): $OKnn for each command that waits
for one, "$FILE:NN,names" for $FILE: built from the names given here, nothing
for $ST: and $TIME:. What is typed on stdin (e.g. $PLAY:0503name) goes out as is,
a line without its newline too.
"""
import os
import pty
import select
import sys
import tty

# Ack code the program waits for after each command (ackCheckCompare).
ACKS = {
    "$RIGHT_NOW:": "00", "$SCHEDULE:": "04", "$BRIGHT:": "05", "$SPEED:": "06",
    "$ONOFF:": "07", "$MODE:": "08", "$GPS:": "09", "$OUTMODE:": "10",
    "$ORDER:": "11", "$SETALL:": "12", "$SMODE:": "13", "$PAT_SPEED:": "14",
    "$PAT_NOP:": "15", "$PAT_LENGTH:": "16", "$RGB_COR:": "17",
    "$RGBW_W_OFF:": "18", "$PAT_MODE:": "19",
}


def answer(line, names):
    if line.startswith("$FILE:"):
        return "$FILE:%02d,%s" % (len(names), ",".join(names))
    for head, code in ACKS.items():
        if line.startswith(head):
            return "$OK" + code
    return None


def main():
    names = sys.argv[1:]
    master, slave = pty.openpty()
    tty.setraw(slave)  # the slave stays open so the master never sees EOF
    print(os.ttyname(slave), flush=True)
    buf = b""
    inputs = [master, sys.stdin]
    while True:
        for src in select.select(inputs, [], [])[0]:
            if src is sys.stdin:
                data = os.read(sys.stdin.fileno(), 4096)
                if not data:
                    inputs.remove(sys.stdin)
                    continue
                os.write(master, data)
                print("TX " + data.decode("latin-1").rstrip("\r\n"), flush=True)
                continue
            buf += os.read(master, 4096)
            while b"\n" in buf:
                raw, buf = buf.split(b"\n", 1)
                line = raw.decode("latin-1").rstrip("\r")
                print("RX " + line, flush=True)
                reply = answer(line, names)
                if reply is not None:
                    os.write(master, (reply + "\n").encode("latin-1"))
                    print("TX " + reply, flush=True)


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        pass
