#!/usr/bin/env python3
"""Stand-in HTTP server for the three servers the reader calls and that can't be had here: the Flow
server's preferences, the maker's update catalogue and the lottery's next-draw service.
Answers each GET from a folder: a request with noproduit=N in its query gets nextdraw-N.xml, any other
gets the file its path names. Usage: webstub.py PORT FOLDER (binds 127.0.0.1)."""
import http.server
import os
import sys
import urllib.parse

FOLDER = sys.argv[2]


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        product = urllib.parse.parse_qs(url.query).get("noproduit")
        name = "nextdraw-%s.xml" % product[0] if product else url.path.lstrip("/")
        path = os.path.join(FOLDER, os.path.basename(name))
        if not name or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
