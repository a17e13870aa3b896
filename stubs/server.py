"""Stand-in for the launcher's servers, on 127.0.0.1 only (the setup in run.sh points their names
here through /etc/hosts and makes the certificate): HTTPS on 443 for the game's update server and
carousel (welsalia74.example), the portal (game-portal.example), and Google's sign-in, token and
Drive endpoints (a sign-in that agrees at once, a token for any code, and the files of
stubs/build/drive under their ids); HTTP on 80 for the launcher admin API. Data comes from the
folders and data files beside this file."""
import io
import json
import os
import ssl
import sys
import threading
import zipfile
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlencode, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
BUILD = os.path.join(HERE, "build")
UPDATE = os.path.join(HERE, "update")
CAROUSEL = os.path.join(HERE, "carousel")
DRIVE = os.path.join(BUILD, "drive")


def data(name):
    with open(os.path.join(HERE, "data", name), encoding="utf-8") as f:
        return json.load(f)


def files(folder):
    for base, _, names in os.walk(folder):
        for name in sorted(names):
            path = os.path.join(base, name)
            yield os.path.relpath(path, folder).replace(os.sep, "/"), path


def patch_list():
    versions = data("versions.json")
    lines = [versions["client"], "%s %s" % (versions["update"], versions["archive"])]
    for rel, path in files(UPDATE):
        with open(path, "rb") as f:
            body = f.read()
        lines.append("%s %08x %d" % (rel, zlib.crc32(body), len(body)))
    return "\n".join(lines) + "\n"


def client_archive():
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        for rel, path in files(os.path.join(BUILD, "client")):
            z.write(path, rel)
    return buf.getvalue()


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.do_GET()

    def do_GET(self):
        url = urlsplit(self.path)
        host = (self.headers.get("Host") or "").split(":")[0]
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        try:
            self.route(host, url.path, query)
        except (OSError, KeyError) as e:
            self.send(404, "text/plain", str(e).encode())

    def route(self, host, path, query):
        if path == "/LauncherAdmin/api.php":
            launcher = data("launchers.json").get(query.get("client"))
            answer = dict(status="success", **launcher) if launcher else dict(status="error", message="unknown client")
            return self.send(200, "application/json", json.dumps(answer).encode())
        if host == "welsalia74.example" and path == "/update/ListaPatch.txt":
            return self.send(200, "text/plain", patch_list().encode())
        if host == "welsalia74.example" and path.startswith("/update/"):
            return self.send_file(os.path.join(UPDATE, path[len("/update/"):]))
        if host == "welsalia74.example" and path == "/client/welsalia.zip":
            return self.send(200, "application/zip", client_archive())
        if host == "welsalia74.example" and path == "/CarroselUrl.php":
            items = [dict(image="https://welsalia74.example/carousel/" + name, url="https://welsalia74.example/")
                     for name in sorted(os.listdir(CAROUSEL))]
            return self.send(200, "application/json", json.dumps(items).encode())
        if host == "welsalia74.example" and path.startswith("/carousel/"):
            return self.send_file(os.path.join(CAROUSEL, os.path.basename(path)))
        if host == "game-portal.example" and path == "/launcher/calendar.php":
            return self.send(200, "application/json", json.dumps(data("calendar.json")).encode())
        if host == "game-portal.example" and path == "/launcher/config.php":
            return self.send(200, "application/json", json.dumps(data("portal.json")).encode())
        if host == "accounts.google.com" and path == "/o/oauth2/v2/auth":
            back = dict(code="stand-in-code", **({"state": query["state"]} if "state" in query else {}))
            return self.send(302, "text/plain", b"", [("Location", query["redirect_uri"] + "?" + urlencode(back))])
        if host == "oauth2.googleapis.com" and path == "/token":
            token = dict(access_token="stand-in-token", token_type="Bearer", expires_in=3600, refresh_token="stand-in-refresh")
            return self.send(200, "application/json", json.dumps(token).encode())
        if host == "www.googleapis.com" and path.startswith("/drive/v3/files/"):
            file_id = os.path.basename(path)
            if query.get("alt") == "media":
                return self.send_file(os.path.join(DRIVE, file_id))
            size = os.path.getsize(os.path.join(DRIVE, file_id))
            meta = dict(kind="drive#file", id=file_id, name=file_id + ".zip", mimeType="application/zip", size=str(size))
            return self.send(200, "application/json", json.dumps(meta).encode())
        self.send(404, "text/plain", b"not found")

    def send_file(self, path):
        with open(os.path.normpath(path), "rb") as f:
            self.send(200, "application/octet-stream", f.read())

    def send(self, code, kind, body, headers=()):
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        for k, v in headers:
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(body)


def main():
    secure = ThreadingHTTPServer(("127.0.0.1", 443), Handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(BUILD, "certs", "server.crt"), os.path.join(BUILD, "certs", "server.key"))
    secure.socket = context.wrap_socket(secure.socket, server_side=True)
    plain = ThreadingHTTPServer(("127.0.0.1", 80), Handler)
    threading.Thread(target=plain.serve_forever, daemon=True).start()
    print("stand-in server on 127.0.0.1:443 and :80", flush=True)
    secure.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
