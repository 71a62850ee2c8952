#!/usr/bin/env python3
"""Stand-in für den Downloadserver einrichtung.example, den diese Rechner nicht erreichen.

python3 stubs/download-server.py PORT [ORDNER] liefert die Dateien unter ORDNER (Vorgabe: stubs/einrichtung/) nach dem Pfad
der angefragten URL aus, auch wenn die Anfrage in Proxy-Form kommt (ganze URL in der Anfragezeile), mit Content-Length;
eine Datei, die es nicht gibt, beantwortet er mit 404."""
import os, posixpath, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit

FOLDER = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "einrichtung")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = posixpath.normpath("/" + unquote(urlsplit(self.path).path))
        name = os.path.join(FOLDER, path.lstrip("/"))
        if not os.path.isfile(name):
            self.send_error(404)
            return
        with open(name, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "application/octet-stream")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
