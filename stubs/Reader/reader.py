#!/usr/bin/env python3
"""RFID reader stand-in for NLIS Connect: a stick reader on a pseudo-terminal.

Usage: reader.py LINK [TAGFILE]

It creates a pseudo-terminal and links it at LINK (what the program's ReaderPort is set to),
then speaks the line protocol of NLISConnect.RFIDReader (CR LF line ends):
  IDENT -> the vendor and model;  DUMP -> the stored tags, one a line, then END;
  CLEAR -> empties the memory, then OK.
Each tag typed on standard input (and each line of TAGFILE, at the start) is stored in the
reader's memory and pushed to the program as a live scan, "TAG " and the RFID.
"""
import os
import signal
import sys
import termios
import threading
import tty

VENDOR = "NLIS Connect stand-in, Stick Reader SR-1"


def rfid(text):
    """The 16-character display form of a tag: 15 digits get a space after the country code."""
    text = text.strip()
    digits = text.replace(" ", "")
    if len(text) != 16 and len(digits) == 15 and digits.isdigit():
        return digits[:3] + " " + digits[3:]
    return text


def main():
    link = sys.argv[1]
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    attrs = termios.tcgetattr(slave)
    attrs[6][termios.VMIN] = 0
    attrs[6][termios.VTIME] = 1  # a read on the port gives up after 0.1 s
    termios.tcsetattr(slave, termios.TCSANOW, attrs)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    memory = []
    lock = threading.Lock()

    def send(line):
        os.write(master, (line + "\r\n").encode("ascii"))

    def scan(tag):
        tag = rfid(tag)
        if not tag:
            return
        with lock:
            memory.append(tag)
        send("TAG " + tag)

    if len(sys.argv) > 2:
        with open(sys.argv[2]) as f:
            for line in f:
                scan(line)

    def typed():
        for line in sys.stdin:
            scan(line)

    threading.Thread(target=typed, daemon=True).start()

    buffer = b""
    try:
        while True:
            buffer += os.read(master, 1024)
            while b"\n" in buffer:
                line, buffer = buffer.split(b"\n", 1)
                command = line.decode("ascii", "replace").strip().upper()
                if command == "IDENT":
                    send(VENDOR)
                elif command == "DUMP":
                    with lock:
                        for tag in memory:
                            send(tag)
                    send("END")
                elif command == "CLEAR":
                    with lock:
                        memory.clear()
                    send("OK")
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
