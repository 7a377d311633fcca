#!/usr/bin/env python3
"""Stand-in for the hub's orchestrator (not rebuilt): serves GETs from the files under DIR, prints each POST.
Usage: orchestrator.py PORT DIR"""
import functools, sys
from http.server import HTTPServer, SimpleHTTPRequestHandler


class Handler(SimpleHTTPRequestHandler):
    def do_POST(self):
        print(self.path, self.rfile.read(int(self.headers["Content-Length"])).decode(), flush=True)
        self.send_response(200)
        self.end_headers()


HTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=sys.argv[2])).serve_forever()
