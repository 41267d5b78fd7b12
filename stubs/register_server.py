#!/usr/bin/env python3
"""Stand-in for the game's registration server (a sign-in service, not rebuilt here).

HTTPS on localhost with the self-signed certificate beside this file, whose SHA-256 the launcher
pins. POST /register takes {email, nickname, password} and answers {"ok": true, "nickname": ...}
or {"ok": false, "error": code}. Accounts are kept while it runs, so a taken email or nickname is
refused, and an address past --daily new accounts today gets too_many.

    python3 stubs/register_server.py [--port 7443] [--daily 5]
"""
import argparse
import datetime
import http.server
import json
import os
import re
import ssl

EMAIL = re.compile(r"^[^@\s]+@[^@\s]+\.[^@\s]+$")
NICKNAME = re.compile(r"^[A-Za-z0-9_.\-\u0400-\u045f\u0490\u0491]{3,16}$")
PASSWORD = re.compile(r"^[\x21-\x7e]{8,90}$")


def error_of(form, accounts):
    email, nickname, password = (str(form.get(k, "")) for k in ("email", "nickname", "password"))
    if len(email) > 127 or not EMAIL.match(email):
        return "email_invalid"
    if not NICKNAME.match(nickname):
        return "nickname_invalid"
    if not PASSWORD.match(password):
        return "password_invalid"
    if any(a["email"].lower() == email.lower() for a in accounts):
        return "email_taken"
    if any(a["nickname"].lower() == nickname.lower() for a in accounts):
        return "nickname_taken"
    return None


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=7443)
    parser.add_argument("--daily", type=int, default=5, help="new accounts per address and day")
    args = parser.parse_args()
    accounts, made = [], {}

    class Handler(http.server.BaseHTTPRequestHandler):
        def answer(self, status, body):
            data = json.dumps(body).encode()
            self.send_response(status)
            self.send_header("Content-Type", "application/json")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def do_POST(self):
            if self.path != "/register":
                return self.answer(404, {"ok": False, "error": "not_found"})
            try:
                form = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
            except ValueError:
                return self.answer(400, {"ok": False, "error": "bad_request"})
            today = (self.client_address[0], datetime.date.today())
            if made.get(today, 0) >= args.daily:
                return self.answer(429, {"ok": False, "error": "too_many"})
            error = error_of(form, accounts)
            if error:
                return self.answer(409 if error.endswith("_taken") else 400, {"ok": False, "error": error})
            accounts.append({"email": form["email"], "nickname": form["nickname"]})
            made[today] = made.get(today, 0) + 1
            self.answer(200, {"ok": True, "nickname": form["nickname"]})

    here = os.path.dirname(os.path.abspath(__file__))
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(os.path.join(here, "register-cert.pem"), os.path.join(here, "register-key.pem"))
    server = http.server.ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.socket = context.wrap_socket(server.socket, server_side=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
