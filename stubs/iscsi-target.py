#!/usr/bin/env python3
"""Stand-in for the iSCSI target: it only listens on TCP port 3260 (loopback by default) while it
runs, accepting and closing connections, so that iscsiWatchdog finds a listener. Stop it with
Ctrl-C. Usage: python3 stubs/iscsi-target.py [ADDRESS]"""
import socket
import sys

address = sys.argv[1] if len(sys.argv) > 1 else "127.0.0.1"
with socket.socket(socket.AF_INET, socket.SOCK_STREAM) as server:
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind((address, 3260))
    server.listen()
    print("iSCSI target stand-in listening on %s:3260" % address, flush=True)
    try:
        while True:
            connection, _ = server.accept()
            connection.close()
    except KeyboardInterrupt:
        pass
