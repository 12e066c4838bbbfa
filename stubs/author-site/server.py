"""Stand-in for the author's web site (author-site.example), which can't be reached here.

A small HTTP server: a GET answers with the file under www/ beside this script that the
request URL's path names, anything else with 404. Mono sends the program's web requests
through the proxy in http_proxy, so the request line holds the whole URL; only its path counts.

    python3 server.py [PORT]     (no PORT: a free one; the first line printed names it)
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit

WWW = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.normpath("/" + unquote(urlsplit(self.path).path)).lstrip("/")
        file = os.path.join(WWW, path)
        if not os.path.isfile(file):
            self.send_error(404)
            return
        with open(file, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
    print("author-site stand-in on 127.0.0.1:%d" % server.server_address[1], flush=True)
    server.serve_forever()
