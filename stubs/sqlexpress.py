#!/usr/bin/env python3
"""Stand-in for SQL Server Express (.\\SQLEXPRESS with a user instance), which these machines lack.

Speaks just enough TDS 7.4 for Mono's SqlClient: the SQL Browser on UDP 1434, PRELOGIN and
LOGIN7 on TCP, the user-instance redirect to a Unix socket, MARS (SMP), SQL batches and
sp_executesql with typed parameters. The database is an SQLite file at the path the client
attaches (AttachDbFilename); a missing file is created from src/SiemensDiag.sql. Every answer
comes from SQLite; SQLite's errors go back as SQL errors.

Usage: python3 stubs/sqlexpress.py   (prints "ready" once it listens; stop it with a signal)
"""
import datetime, os, re, signal, socket, sqlite3, struct, sys, threading

SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "src", "SiemensDiag.sql")
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
DATETIME_TEXT = re.compile(r"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d+)?$")
EPOCH = datetime.datetime(1900, 1, 1)
databases, db_lock = {}, threading.Lock()


def database(path):
    """One shared SQLite connection per attached file."""
    with db_lock:
        if path not in databases:
            new = not os.path.exists(path)
            os.makedirs(os.path.dirname(path), exist_ok=True)
            db = sqlite3.connect(path, isolation_level=None, check_same_thread=False)
            if new:
                with open(SCHEMA, encoding="utf-8") as f:
                    db.executescript(f.read())
            databases[path] = db
        return databases[path]


def b_varchar(text):
    data = text.encode("utf-16-le")
    return bytes([len(text)]) + data


def envchange(kind, new, old=b"\x00"):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def done(status, rows=0):
    return b"\xFD" + struct.pack("<HHQ", status, 0, rows)


def error(message):
    body = struct.pack("<iBB", 50000, 1, 16) + struct.pack("<H", len(message)) + message.encode("utf-16-le")
    body += b_varchar("SQLEXPRESS") + b_varchar("") + struct.pack("<i", 1)
    return b"\xAA" + struct.pack("<H", len(body)) + body + done(0x02)


def login_reply(packet_size, user_instance_pipe=None):
    out = b""
    if user_instance_pipe:
        out += envchange(0x13, b_varchar(user_instance_pipe))
    else:
        out += envchange(1, b_varchar("SiemensDiag"), b_varchar("master"))
        out += envchange(7, bytes([5]) + COLLATION)
        out += envchange(4, b_varchar(str(packet_size)), b_varchar("4096"))
    body = b"\x01" + bytes([0x74, 0, 0, 0x04]) + b_varchar("Microsoft SQL Server") + bytes([10, 50, 6, 64])
    out += b"\xAD" + struct.pack("<H", len(body)) + body
    return out + done(0)


def prelogin_reply():
    options = [(0, bytes([10, 50, 6, 64, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x01")]
    offset, head, data = len(options) * 5 + 1, b"", b""
    for kind, value in options:
        head += struct.pack(">BHH", kind, offset + len(data), len(value))
        data += value
    return head + b"\xFF" + data


class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        self.pos += n
        return self.data[self.pos - n:self.pos]

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def text(self, chars):
        return self.take(chars * 2).decode("utf-16-le")


def read_param(r):
    """One RPC parameter: name, status, TYPE_INFO and value (SQLite-ready)."""
    name = r.text(r.unpack("<B"))
    r.take(1)
    kind = r.unpack("<B")
    if kind == 0xE7 or kind == 0xEF:
        size = r.unpack("<H")
        r.take(5)
        if size == 0xFFFF:
            total = r.unpack("<Q")
            if total == 0xFFFFFFFFFFFFFFFF:
                return name, None
            chunks = b""
            while True:
                n = r.unpack("<I")
                if n == 0:
                    break
                chunks += r.take(n)
            return name, chunks.decode("utf-16-le")
        n = r.unpack("<H")
        return name, None if n == 0xFFFF else r.take(n).decode("utf-16-le")
    if kind == 0x63:
        r.take(4 + 5)
        n = r.unpack("<I")
        return name, None if n == 0xFFFFFFFF else r.take(n).decode("utf-16-le")
    if kind == 0x2A:
        scale = r.unpack("<B")
        n = r.unpack("<B")
        if n == 0:
            return name, None
        raw = r.take(n)
        ticks = int.from_bytes(raw[:-3], "little")
        days = int.from_bytes(raw[-3:], "little")
        value = datetime.datetime(1, 1, 1) + datetime.timedelta(days=days, microseconds=ticks * 10 ** (6 - scale) if scale <= 6 else ticks // 10 ** (scale - 6))
        return name, iso(value)
    r.take(3 if kind in (0x6A, 0x6C) else 1)
    n = r.unpack("<B")
    if n == 0:
        return name, None
    raw = r.take(n)
    if kind == 0x6F:
        days, ticks = struct.unpack("<iI", raw)
        return name, iso(EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3)))
    if kind == 0x6D:
        return name, struct.unpack("<d" if n == 8 else "<f", raw)[0]
    if kind in (0x6A, 0x6C):
        scale = r.data[r.pos - n - 2]
        value = int.from_bytes(raw[1:], "little") / 10 ** scale
        return name, value if raw[0] else -value
    return name, int.from_bytes(raw, "little", signed=True)


def iso(value):
    text = value.strftime("%Y-%m-%d %H:%M:%S")
    return text + ".%03d" % (value.microsecond // 1000) if value.microsecond else text


def column(values):
    """TYPE_INFO and a value encoder chosen from the column's values."""
    present = [v for v in values if v is not None]
    if present and all(isinstance(v, int) for v in present):
        wide = any(not -2 ** 31 <= v < 2 ** 31 for v in present)
        return b"\x26" + bytes([8 if wide else 4]), lambda v: b"\x00" if v is None else struct.pack("<Bq" if wide else "<Bi", 8 if wide else 4, v)
    if present and all(isinstance(v, (int, float)) for v in present):
        return b"\x6D\x08", lambda v: b"\x00" if v is None else struct.pack("<Bd", 8, v)
    if present and all(isinstance(v, str) and DATETIME_TEXT.match(v) for v in present):
        def encode(v):
            if v is None:
                return b"\x00"
            delta = datetime.datetime.fromisoformat(v) - EPOCH
            return struct.pack("<BiI", 8, delta.days, round((delta.seconds + delta.microseconds / 1e6) * 300))
        return b"\x6F\x08", encode
    def text(v):
        if v is None:
            return b"\xFF\xFF"
        data = (v if isinstance(v, str) else str(v)).encode("utf-16-le")
        return struct.pack("<H", len(data)) + data
    return b"\xE7\x40\x1F" + COLLATION, text


def execute(db, sql, params):
    """Runs one statement and returns the TDS tokens of its answer."""
    try:
        with db_lock:
            cur = db.execute(sql, params)
            rows = cur.fetchall()
            description, count = cur.description, cur.rowcount
    except sqlite3.Error as e:
        return error(str(e))
    if description is None:
        return done(0x10, max(count, 0))
    columns = [column([row[i] for row in rows]) for i in range(len(description))]
    out = b"\x81" + struct.pack("<H", len(description))
    for (type_info, _), desc in zip(columns, description):
        out += struct.pack("<IH", 0, 1) + type_info + b_varchar(desc[0] or "")
    for row in rows:
        out += b"\xD1" + b"".join(enc(v) for (_, enc), v in zip(columns, row))
    return out + done(0x10, len(rows))


class Connection:
    def __init__(self, sock, server):
        self.sock, self.server = sock, server
        self.packet_size, self.db, self.mars = 4096, None, False
        self.sessions = {}
        self.buffer = b""

    def recv(self, n):
        while len(self.buffer) < n:
            chunk = self.sock.recv(65536)
            if not chunk:
                raise EOFError
            self.buffer += chunk
        data, self.buffer = self.buffer[:n], self.buffer[n:]
        return data

    def tds_packets(self, kind, payload):
        size = self.packet_size - 8
        for n, start in enumerate(range(0, max(len(payload), 1), size), 1):
            part = payload[start:start + size]
            last = start + size >= len(payload)
            yield struct.pack(">BBHHBB", kind, 1 if last else 0, len(part) + 8, 0, n % 256, 0) + part

    def smp(self, flags, sid, data=b""):
        session = self.sessions.setdefault(sid, {"seq": 0, "got": 0, "data": b""})
        if flags == 0x08:
            session["seq"] += 1
        self.sock.sendall(struct.pack("<BBHIII", 0x53, flags, sid, len(data) + 16, session["seq"], session["got"] + 4) + data)

    def reply(self, payload, sid=None):
        for packet in self.tds_packets(0x04, payload):
            if sid is None:
                self.sock.sendall(packet)
            else:
                self.smp(0x08, sid, packet)

    def run(self):
        try:
            while True:
                if self.mars:
                    self.smp_loop()
                else:
                    head = self.recv(8)
                    kind, status, length = struct.unpack(">BBH", head[:4])
                    payload = self.recv(length - 8)
                    while not status & 1:
                        head = self.recv(8)
                        status, length = head[1], struct.unpack(">H", head[2:4])[0]
                        payload += self.recv(length - 8)
                    self.handle(kind, payload, None)
        except (EOFError, OSError):
            pass
        finally:
            self.sock.close()

    def smp_loop(self):
        head = self.recv(16)
        _, flags, sid, length = struct.unpack("<BBHI", head[:8])
        data = self.recv(length - 16)
        if not flags & 0x08:
            return
        session = self.sessions.setdefault(sid, {"seq": 0, "got": 0, "data": b""})
        session["got"] += 1
        session["data"] += data[8:]
        if data[1] & 1:
            payload, session["data"] = session["data"], b""
            self.handle(data[0], payload, sid)
        else:
            self.smp(0x02, sid)

    def handle(self, kind, payload, sid):
        if kind == 0x12:
            self.reply(prelogin_reply(), sid)
        elif kind == 0x10:
            self.login(payload)
        elif kind == 0x01:
            start = struct.unpack("<I", payload[:4])[0]
            self.reply(execute(self.db, payload[start:].decode("utf-16-le"), {}), sid)
        elif kind == 0x03:
            self.reply(self.rpc(payload), sid)
        else:
            self.reply(done(0), sid)

    def login(self, payload):
        self.packet_size = struct.unpack("<I", payload[8:12])[0] or 4096
        user_instance = payload[27] & 0x04
        offset, chars = struct.unpack("<HH", payload[82:86])
        attach = payload[offset:offset + chars * 2].decode("utf-16-le").replace("\\", "/")
        if user_instance and not attach:
            self.reply(login_reply(self.packet_size, "\\\\.\\pipe\\" + self.server.pipe_path.replace("/", "\\")))
        else:
            self.db = database(attach)
            self.reply(login_reply(self.packet_size))
        self.mars = True

    def rpc(self, payload):
        r = Reader(payload, struct.unpack("<I", payload[:4])[0])
        name_length = r.unpack("<H")
        if name_length != 0xFFFF or r.unpack("<H") != 10:
            return error("Only sp_executesql is supported")
        r.take(2)
        params = [read_param(r) for _ in iter(lambda: r.pos < len(payload), False)]
        values = {name.lstrip("@"): value for name, value in params[2:]}
        return execute(self.db, params[0][1], values)


class Server:
    def __init__(self):
        self.tcp = socket.socket()
        self.tcp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.tcp.bind(("127.0.0.1", 0))
        self.tcp.listen(16)
        self.port = self.tcp.getsockname()[1]
        self.pipe_path = "/tmp/sqlexpress-%d.sock" % self.port
        if os.path.exists(self.pipe_path):
            os.unlink(self.pipe_path)
        self.unix = socket.socket(socket.AF_UNIX)
        self.unix.bind(self.pipe_path)
        self.unix.listen(16)
        self.udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        self.udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.udp.bind(("127.0.0.1", 1434))

    def browser(self):
        answer = "ServerName;localhost;InstanceName;SQLEXPRESS;IsClustered;No;Version;10.50.1600.1;tcp;%d;;" % self.port
        while True:
            data, peer = self.udp.recvfrom(1024)
            if data[:1] in (b"\x03", b"\x04"):
                self.udp.sendto(b"\x05" + struct.pack("<H", len(answer)) + answer.encode("ascii"), peer)

    def accept(self, listener):
        while True:
            sock, _ = listener.accept()
            threading.Thread(target=Connection(sock, self).run, daemon=True).start()

    def serve(self):
        threading.Thread(target=self.browser, daemon=True).start()
        threading.Thread(target=self.accept, args=(self.unix,), daemon=True).start()
        print("ready", flush=True)
        try:
            self.accept(self.tcp)
        finally:
            os.unlink(self.pipe_path)


if __name__ == "__main__":
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        Server().serve()
    except KeyboardInterrupt:
        sys.exit(0)
