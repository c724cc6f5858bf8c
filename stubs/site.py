"""Stand-in for the comic website, which can't be reached here.

An HTTP server on 127.0.0.1 that answers proxy-form requests (the absolute URL in the request
line), so the program's own fixed addresses reach it when http_proxy points at it. Pages and
images are made from the requested path and page number.

    python3 stubs/site.py CMD ARGS...

starts the site on a free loopback port, runs CMD with http_proxy pointing at it and exits
with CMD's status.
"""
import gzip
import os
import re
import struct
import subprocess
import sys
import threading
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

LAST_PAGE = 20
IMAGES_A_PAGE = 3
HOT_LISTS = {"/all/hot": "all", "/gif/hot": "gif", "/tucao/hot": "tucao",
             "/duihua/hot": "duihua", "/originality/hot": "originality"}


def png(seed):
    """A 2x2 PNG whose colour follows the seed."""
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    colour = struct.pack(">I", zlib.crc32(seed.encode()))[:3]
    rows = b"".join(b"\0" + colour * 2 for _ in range(2))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", 2, 2, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def images_page(root, name, count):
    """Image entries in the markup that the program's image parser reads."""
    items = "".join('<div class="img-wrap">\n<img src="s.jpg" alt="%s-%d" data-original-image-url="%s/img/%s-%d.png">\n</div>\n'
                    % (name, n, root, name, n) for n in range(1, count + 1))
    return "<html><body>\n%s</body></html>" % items


def series_page(page):
    """Three series a page: a plain title, one with a '/', and '..'."""
    titles = ["系列%d" % page, "猫/狗%d" % page, ".."]
    items = "".join('<div class="list-item">\n<h2>\n<a href="/user/%d">作者</a>\n<a href="/series/%d-%d" title="t">%s</a>\n</h2>\n</div>\n'
                    % (n, page, n, title) for n, title in enumerate(titles, 1))
    return "<html><body>\n%s</body></html>" % items


class Site(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        root = "%s://%s" % (url.scheme or "http", url.netloc or self.headers.get("Host", ""))
        query = parse_qs(url.query)
        path = url.path.rstrip("/")
        match = re.fullmatch(r"(/\w+/hot)(?:/page/(\d+))?", path)
        html = None
        if match and match.group(1) in HOT_LISTS:
            page = match.group(2) or query.get("page", [""])[0]
            if page.isdigit() and 1 <= int(page) <= LAST_PAGE:
                html = images_page(root, "%s-%s" % (HOT_LISTS[match.group(1)], page), IMAGES_A_PAGE)
        elif path == "/series":
            page = query.get("page", [""])[0]
            if page.isdigit() and 1 <= int(page) <= LAST_PAGE:
                html = series_page(int(page))
        elif re.fullmatch(r"/series/\d+-\d+", path):
            html = images_page(root, "series-" + path.rsplit("/", 1)[1], 2)
        elif re.fullmatch(r"/img/[\w-]+\.png", path):
            return self.answer(png(path), "image/png")
        if html is None:
            return self.send_error(404)
        body = html.encode("utf-8")
        if "gzip" in self.headers.get("Accept-Encoding", ""):
            return self.answer(gzip.compress(body), "text/html; charset=utf-8", "gzip")
        self.answer(body, "text/html; charset=utf-8")

    def answer(self, body, kind, encoding=None):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        if encoding:
            self.send_header("Content-Encoding", encoding)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    # The program asks for every page at once: a deep listen queue keeps connections from
    # being dropped.
    ThreadingHTTPServer.request_queue_size = 1024
    server = ThreadingHTTPServer(("127.0.0.1", 0), Site)
    server.daemon_threads = True
    threading.Thread(target=server.serve_forever, daemon=True).start()
    env = dict(os.environ, http_proxy="http://127.0.0.1:%d" % server.server_address[1])
    sys.exit(subprocess.call(sys.argv[1:], env=env))
