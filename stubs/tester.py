# Stand-in for the tester: a pseudo-terminal linked at /dev/ttyUSB0 that prints each byte it gets.
import os, pty, signal, sys

master, slave = pty.openpty()
os.symlink(os.ttyname(slave), '/dev/ttyUSB0')
signal.signal(signal.SIGTERM, lambda *_: (os.remove('/dev/ttyUSB0'), sys.exit()))
while True:
	print(os.read(master, 1).decode(), end='', flush=True)
