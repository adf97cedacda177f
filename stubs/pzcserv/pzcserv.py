#!/usr/bin/env python3
# Stand-in for the program's online service (PZC Online, /pzcserv4/pzcserv.asmx) for local
# runs and tests. Not the real service: python3 stdlib only, HTTPS on 127.0.0.1:8443.
# Env: PZCSERV_PORT (8443), PZCSERV_CERTS (/var/lib/pzcserv/certs, made by setup-cert.sh),
# PZCSERV_CERT / PZCSERV_KEY (default server.crt / server.key in that folder),
# PZCSERV_STATE (~/.pzcserv/state.json), PZCSERV_OUTBOX (~/.pzcserv/outbox/).
import json, os, re, secrets, ssl, sys, threading, time
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

PORT = int(os.environ.get("PZCSERV_PORT", "8443"))
CERTS = os.environ.get("PZCSERV_CERTS", "/var/lib/pzcserv/certs")
CERT = os.environ.get("PZCSERV_CERT", os.path.join(CERTS, "server.crt"))
KEY = os.environ.get("PZCSERV_KEY", os.path.join(CERTS, "server.key"))
STATE = os.path.expanduser(os.environ.get("PZCSERV_STATE", "~/.pzcserv/state.json"))
OUTBOX = os.path.expanduser(os.environ.get("PZCSERV_OUTBOX", "~/.pzcserv/outbox/"))
PREFIX = "/pzcserv4/pzcserv.asmx/"

# ZIP -> (county, county FIPS, U.S. Senate, U.S. House, state senate, state house);
# district codes are those of LDCODE in src/ldsout26.sql.
ZIPS = {
    "84101": ("Salt Lake", "49035", "UT-USS", "UT-USH-02", "UT-SS-02", "UT-SH-02"),
    "84111": ("Salt Lake", "49035", "UT-USS", "UT-USH-02", "UT-SS-02", "UT-SH-01"),
    "84070": ("Salt Lake", "49035", "UT-USS", "UT-USH-01", "UT-SS-01", "UT-SH-02"),
    "84601": ("Utah", "49049", "UT-USS", "UT-USH-01", "UT-SS-01", "UT-SH-01"),
    "84604": ("Utah", "49049", "UT-USS", "UT-USH-01", "UT-SS-01", "UT-SH-02"),
    "84010": ("Davis", "49011", "UT-USS", "UT-USH-01", "UT-SS-02", "UT-SH-01"),
    "84041": ("Davis", "49011", "UT-USS", "UT-USH-01", "UT-SS-02", "UT-SH-02"),
    "83702": ("Ada", "16001", "ID-USS", "ID-USH-02", "ID-SS-01", "ID-SH-01"),
    "83642": ("Ada", "16001", "ID-USS", "ID-USH-01", "ID-SS-01", "ID-SH-02"),
    "83651": ("Canyon", "16027", "ID-USS", "ID-USH-01", "ID-SS-02", "ID-SH-01"),
    "83605": ("Canyon", "16027", "ID-USS", "ID-USH-01", "ID-SS-02", "ID-SH-02"),
    "89101": ("Clark", "32003", "NV-USS", "NV-USH-01", "NV-SS-01", "NV-SH-01"),
    "89014": ("Clark", "32003", "NV-USS", "NV-USH-01", "NV-SS-01", "NV-SH-02"),
    "89501": ("Washoe", "32031", "NV-USS", "NV-USH-02", "NV-SS-02", "NV-SH-02"),
}

# The service's own (made-up) credit-union directory for Getcuidlist.
CU_FIELDS = ["cuid", "Name", "Addr1", "Addr2", "City", "State", "Zipcode", "WorkPhone", "URL"]
CUS = [
    ("612001", "Wasatch Front Community Credit Union", "150 S Main St", "", "Salt Lake City", "UT", "84101", "801-555-0101", "www.wasatchfrontcu.example"),
    ("612002", "Beehive Employees Credit Union", "45 E Center St", "Suite 200", "Provo", "UT", "84601", "801-555-0102", "www.beehivecu.example"),
    ("612003", "Great Salt Federal Credit Union", "9400 S State St", "", "Sandy", "UT", "84070", "801-555-0103", "www.greatsaltfcu.example"),
    ("612004", "Davis County Teachers Credit Union", "500 W 400 S", "", "Bountiful", "UT", "84010", "801-555-0104", "www.dctcu.example"),
    ("716001", "Treasure Valley Credit Union", "800 W Main St", "", "Boise", "ID", "83702", "208-555-0105", "www.treasurevalleycu.example"),
    ("716002", "Canyon Farmers Credit Union", "12 12th Ave S", "", "Nampa", "ID", "83651", "208-555-0106", "www.canyonfarmerscu.example"),
    ("832001", "Silver State Community Credit Union", "300 Fremont St", "", "Las Vegas", "NV", "89101", "702-555-0107", "www.silverstatecu.example"),
    ("832002", "Truckee Meadows Credit Union", "1 E Liberty St", "", "Reno", "NV", "89501", "775-555-0108", "www.truckeemeadowscu.example"),
]

USER_FIELDS = ["Email", "FirstName", "MiddleName", "LastName", "Title", "WorkPhone", "Organization"]
ORG_FIELDS = ["Name", "Addr1", "Addr2", "City", "State", "Zipcode", "Country", "WorkPhone", "FAX", "URL", "league", "cuid"]
ORG_OUT = ["OrgID", "cuid", "Name", "Addr1", "Addr2", "City", "State", "Zipcode", "WorkPhone", "URL", "league"]
IN_COLS = ["ID", "FNAME", "MNAME", "LNAME", "PHONE", "ADDR1", "ADDR2", "CITY", "STATE", "ZIP5"]
OUT_COLS = IN_COLS + ["ZIP4", "COUNTYNAME", "censuscode", "FedSenCode", "FedHoucode", "StaSenCode", "StaHouCode"]
XS_NS = "http://www.w3.org/2001/XMLSchema"

LOCK = threading.Lock()


def load_state():
    try:
        with open(STATE, encoding="utf-8") as f:
            st = json.load(f)
    except FileNotFoundError:
        st = {}
    for k, v in (("users", {}), ("sessions", {}), ("orgs", []), ("uploads", {}), ("next_org", 1), ("next_upload", 1)):
        st.setdefault(k, v)
    return st


def save_state():
    os.makedirs(os.path.dirname(STATE) or ".", exist_ok=True)
    tmp = STATE + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(S, f, indent=1)
    os.replace(tmp, STATE)


S = load_state()


def x(v):
    """XML-escape a value, dropping characters XML 1.0 does not allow."""
    v = re.sub("[\x00-\x08\x0b\x0c\x0e-\x1f\ufffe\uffff]", "", "" if v is None else str(v))
    return escape(v)


def scalar(v):
    return '<?xml version="1.0" encoding="utf-8"?><string xmlns="http://tempuri.org/">%s</string>' % x(v)


def doc(root, item, rows, fields):
    if not rows:
        return '<?xml version="1.0" encoding="utf-8"?><%s/>' % root
    body = "".join("<%s>%s</%s>" % (item, "".join("<%s>%s</%s>" % (f, x(r.get(f, "")), f) for f in fields), item) for r in rows)
    return '<?xml version="1.0" encoding="utf-8"?><%s>%s</%s>' % (root, body, root)


def user_of(q):
    email = S["sessions"].get(q.get("session", ""))
    return S["users"].get(email) if email else None


def upload_of(q, user):
    up = S["uploads"].get(q.get("uploadid", "").strip())
    return up if up and user and up["user"] == user["Email"].lower() else None


def match(row):
    z = ZIPS.get(re.sub(r"\D", "", row.get("ZIP5", ""))[:5])
    out = dict(row)
    out.update(zip(["COUNTYNAME", "censuscode", "FedSenCode", "FedHoucode", "StaSenCode", "StaHouCode"], z or [""] * 6))
    return out, z is not None


def parse_rows(body):
    if body.startswith(b"\xef\xbb\xbf"):
        text = body[3:].decode("utf-8")
    elif body.startswith((b"\xff\xfe", b"\xfe\xff")):
        text = body.decode("utf-16")
    else:
        text = body.decode("utf-8", "replace")
    text = re.sub(r"^\s*<\?xml[^>]*\?>", "", text)
    rows = []
    for el in ET.fromstring(text.strip()):
        if el.tag.startswith("{" + XS_NS + "}") or len(el) == 0:
            continue
        vals = {c.tag.split("}")[-1]: (c.text or "") for c in el}
        rows.append({c: vals.get(c, "") for c in IN_COLS})
    return rows


def handle(method, q, body):
    """Returns the XML answer, or None for an unknown method."""
    m = method.lower()
    if m == "test":
        return scalar("true")
    if m == "login":
        u = S["users"].get(q.get("email", "").lower())
        if not u or u["Password"] != q.get("password", ""):
            return scalar("false")
        return scalar(new_session(u))
    if m == "sendpassword":
        u = S["users"].get(q.get("email", "").lower())
        if not u:
            return scalar("false")
        os.makedirs(OUTBOX, exist_ok=True)
        name = os.path.join(OUTBOX, "%s-%s.txt" % (time.strftime("%Y%m%d-%H%M%S"), secrets.token_hex(3)))
        with open(name, "w", encoding="utf-8") as f:
            f.write("To: %s\nSubject: Your PZC Online password\n\nYour password is: %s\n" % (u["Email"], u["Password"]))
        return scalar("true")
    if m == "adduser":
        email, pw = q.get("email", "").strip(), q.get("password", "")
        if not email or not pw:
            return scalar("ERROR")
        if email.lower() in S["users"]:
            return scalar("SAME")
        u = {f: q.get(f.lower(), "") for f in USER_FIELDS}
        u.update(Email=email, Password=pw)
        S["users"][email.lower()] = u
        return scalar(new_session(u))
    if m == "getuserinfo":
        u = user_of(q)
        return doc("User", None, [], []) if not u else '<?xml version="1.0" encoding="utf-8"?><User>%s</User>' % "".join(
            "<%s>%s</%s>" % (f, x(u.get(f, "")), f) for f in USER_FIELDS)
    if m == "updateuser":
        u = user_of(q)
        if not u:
            return scalar("false")
        for f in USER_FIELDS[1:]:
            if f.lower() in q:
                u[f] = q[f.lower()]
        new = q.get("email", "").strip()
        if new and new.lower() != u["Email"].lower() and new.lower() not in S["users"]:
            old = u["Email"].lower()
            del S["users"][old]
            u["Email"] = new
            S["users"][new.lower()] = u
            for k, v in S["sessions"].items():
                if v == old:
                    S["sessions"][k] = new.lower()
            for o in S["orgs"]:
                if o["user"] == old:
                    o["user"] = new.lower()
            for up in S["uploads"].values():
                if up["user"] == old:
                    up["user"] = new.lower()
        save_state()
        return scalar("true")
    if m == "getorgs":
        u = user_of(q)
        rows = [o for o in S["orgs"] if u and o["user"] == u["Email"].lower()]
        return doc("Orgs", "Org", rows, ORG_OUT)
    if m == "addorg":
        u = user_of(q)
        if not u:
            return scalar("-1")
        o = {f: q.get(f.lower(), "") for f in ORG_FIELDS}
        o.update(OrgID=str(S["next_org"]), user=u["Email"].lower())
        S["next_org"] += 1
        S["orgs"].append(o)
        save_state()
        return scalar(o["OrgID"])
    if m == "updateorg":
        u = user_of(q)
        o = next((o for o in S["orgs"] if u and o["OrgID"] == q.get("orgid", "").strip()
                  and o["user"] == u["Email"].lower()), None)
        if not o:
            return scalar("false")
        for f in ORG_FIELDS:
            if f.lower() in q:
                o[f] = q[f.lower()]
        save_state()
        return scalar("true")
    if m == "getcuidlist":
        name = q.get("name", "").strip().lower()
        rows = [dict(zip(CU_FIELDS, c)) for c in CUS if name in c[1].lower()]
        return doc("CUIDs", "CU", rows, CU_FIELDS)
    if m == "adduploadtrans":
        u = user_of(q)
        if not u:
            return scalar("-1")
        uid = str(S["next_upload"])
        S["next_upload"] += 1
        S["uploads"][uid] = {"UploadID": uid, "user": u["Email"].lower(), "OrgID": q.get("orgid", ""),
                             "version": q.get("version", ""), "email": q.get("email", ""),
                             "created": time.strftime("%Y-%m-%d %H:%M:%S"), "rows": None, "matched": 0}
        save_state()
        return scalar(uid)
    if m == "uploadstatus":
        up = upload_of(q, user_of(q))
        if not up:
            return scalar("0|No upload found")
        if up["rows"] is None:
            return scalar("1|Upload received, awaiting data")
        return scalar("4|Matching complete, %d members matched. Results are ready to download." % up["matched"])
    if m == "uploaddata":
        up = upload_of(q, user_of(q))
        if not up:
            return scalar("-1")
        try:
            rows = parse_rows(body or b"")
        except (ET.ParseError, ValueError) as e:
            log("UploadData: bad XML: %s" % e)
            return scalar("-1")
        results = [match(r) for r in rows]
        up["rows"] = [r for r, _ in results]
        up["matched"] = sum(1 for _, ok in results if ok)
        save_state()
        return scalar(str(len(rows)))
    if m == "getresults":
        up = upload_of(q, user_of(q))
        return doc("NewDataSet", "ldsout1", (up or {}).get("rows") or [], OUT_COLS)
    return None


def new_session(u):
    tok = secrets.token_hex(16)
    S["sessions"][tok] = u["Email"].lower()
    save_state()
    return tok


def log(msg):
    sys.stderr.write("%s %s\n" % (time.strftime("%H:%M:%S"), msg))
    sys.stderr.flush()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    timeout = 120

    def log_message(self, fmt, *args):
        pass

    def serve(self, body):
        url = urllib.parse.urlsplit(self.path)
        q = {}
        query = url.query
        # A form post (Login, AddUser) carries its fields in the body, as ASP.NET's HttpPost does.
        if body and self.headers.get("Content-Type", "").startswith("application/x-www-form-urlencoded"):
            query += "&" + body.decode("utf-8")
        for k, v in urllib.parse.parse_qs(query, keep_blank_values=True).items():
            q.setdefault(k.lower(), v[0])
        ans = None
        if url.path.lower().startswith(PREFIX.lower()):
            with LOCK:
                ans = handle(url.path[len(PREFIX):].strip("/"), q, body)
        code = 200 if ans is not None else 404
        data = (ans if ans is not None else "Not found").encode("utf-8")
        log("%s %s -> %d %s" % (self.command, self.path, code, (ans or "").split("?>", 1)[-1][:70]))
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8" if ans is not None else "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.serve(None)

    def do_POST(self):
        if "chunked" in self.headers.get("Transfer-Encoding", "").lower():
            body = b""
            while True:
                n = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
                if n == 0:
                    while self.rfile.readline().strip():
                        pass
                    break
                body += self.rfile.read(n)
                self.rfile.readline()
        else:
            n = int(self.headers.get("Content-Length") or 0)
            body = self.rfile.read(n) if n > 0 else b""
        self.serve(body)


class Server(ThreadingHTTPServer):
    daemon_threads = True

    def handle_error(self, request, client_address):
        log("connection from %s ended: %s" % (client_address[0], sys.exc_info()[1]))

    def finish_request(self, request, client_address):
        # TLS handshake per connection, in the connection's own thread.
        try:
            request.settimeout(30)
            conn = self.ctx.wrap_socket(request, server_side=True)
        except (OSError, ValueError) as e:
            log("TLS handshake failed from %s: %s" % (client_address[0], e))
            return
        try:
            self.RequestHandlerClass(conn, client_address, self)
        finally:
            conn.close()


def main():
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(CERT, KEY)
    srv = Server(("127.0.0.1", PORT), Handler)
    srv.ctx = ctx
    log("pzcserv stand-in on https://127.0.0.1:%d%s (state %s)" % (PORT, PREFIX, STATE))
    srv.serve_forever()


if __name__ == "__main__":
    main()
