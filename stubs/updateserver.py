#!/usr/bin/env python3
# Stand-in for the update server that the program downloads the season's results from.
# Serves stubs/download/<name> for any GET whose path ends in /<name> (proxy-style requests,
# with the full address in the path, included) and answers 404 otherwise.
# Usage: python3 stubs/updateserver.py PORT, then start the program with
# http_proxy=http://127.0.0.1:PORT so that its requests reach this server.
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

FOLDER = os.path.join(os.path.dirname(os.path.abspath(__file__)), "download")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        name = self.path.split("?")[0].rsplit("/", 1)[-1]
        path = os.path.join(FOLDER, name)
        if name in ("", ".", "..") or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
