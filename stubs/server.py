#!/usr/bin/env python3
"""Stand-in for the vendor's download servers (asemanrayan.example, downloads.example,
main-product.example, store-product.example): a plain static file server for one folder,
over HTTP and HTTPS, whatever host name was asked for. Query strings are ignored.
Files are sent at about 1 MB/s, as over a slow link, so that download progress can be seen.

Usage: server.py ROOT CERT KEY [HTTP_PORT] [HTTPS_PORT]
"""
import functools
import http.server
import ssl
import sys
import threading
import time


class SlowHandler(http.server.SimpleHTTPRequestHandler):
    def copyfile(self, source, outputfile):
        while True:
            chunk = source.read(64 * 1024)
            if not chunk:
                break
            outputfile.write(chunk)
            time.sleep(0.06)


def serve(root, port, cert=None, key=None):
    handler = functools.partial(SlowHandler, directory=root)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", port), handler)
    if cert:
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
        server.socket = context.wrap_socket(server.socket, server_side=True)
    threading.Thread(target=server.serve_forever, daemon=True).start()


if __name__ == "__main__":
    root, cert, key = sys.argv[1:4]
    http_port = int(sys.argv[4]) if len(sys.argv) > 4 else 80
    https_port = int(sys.argv[5]) if len(sys.argv) > 5 else 443
    serve(root, http_port)
    serve(root, https_port, cert, key)
    print("serving", root, "on", http_port, "and", https_port, flush=True)
    threading.Event().wait()
