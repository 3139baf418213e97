#!/usr/bin/env python3
"""Stand-in for the outside servers the programs reach, all on 127.0.0.1:
- an HTTP server the programs use as their proxy (http_proxy=http://127.0.0.1:8080): it answers the
  update-info request (.../update/app_update_info.php) from update_info.txt, records each posted
  report (bugreport, sayhello, appstat) and refuses every licence validation (validate.php);
- a mail sink on port 2525 (the SMTP host in the programs' App.config) recording each message.
Records go to one file each in the records folder.

usage: servers.py [HTTP_PORT] [--smtp-port N] [--records DIR] [--info FILE]
"""
import argparse, itertools, os, socketserver, threading, time, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.realpath(__file__))
ap = argparse.ArgumentParser(description='Update, report, licence and mail servers on 127.0.0.1.')
ap.add_argument('port', nargs='?', type=int, default=8080)
ap.add_argument('--smtp-port', type=int, default=2525)
ap.add_argument('--records', default=os.environ.get('STUB_RECORDS') or os.path.expanduser('~/.stub-servers'))
ap.add_argument('--info', default=os.path.join(HERE, 'update_info.txt'))
opt = ap.parse_args()
count = itertools.count(1)


def record(kind, data):
    os.makedirs(opt.records, exist_ok=True)
    path = os.path.join(opt.records, '%s-%s-%d.txt' % (kind, time.strftime('%Y%m%d-%H%M%S'), next(count)))
    with open(path, 'wb') as f:
        f.write(data)
    print('recorded ' + path, flush=True)


class Http(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def reply(self, code, text):
        body = text.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if urllib.parse.urlsplit(self.path).path.endswith('/update/app_update_info.php'):
            with open(opt.info, encoding='utf-8') as f:
                return self.reply(200, f.read())
        self.reply(404, 'Not Found')

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        parts = urllib.parse.urlsplit(self.path).path.strip('/').split('/')
        if parts[-1] == 'validate.php':
            record('validate', ('POST %s\n\n' % self.path).encode() + body)
            return self.reply(200, 'FAIL: this licence is not registered.')
        if parts[-1] == 'write.php' and len(parts) > 1 and parts[-2] in ('bugreport', 'sayhello', 'appstat'):
            fields = urllib.parse.parse_qsl(body.decode('utf-8', 'replace'), keep_blank_values=True)
            text = 'POST %s\n\n%s\n' % (self.path, '\n'.join('%s=%s' % f for f in fields))
            record(parts[-2], text.encode('utf-8'))
            return self.reply(200, 'saved')
        self.reply(404, 'Not Found')


class Smtp(socketserver.StreamRequestHandler):
    def say(self, text):
        self.wfile.write(text.encode() + b'\r\n')

    def handle(self):
        self.say('220 localhost mail sink')
        sender, rcpts = '', []
        for line in self.rfile:
            cmd = line.decode('utf-8', 'replace').strip()
            verb = cmd[:4].upper()
            if verb in ('HELO', 'EHLO'):
                self.say('250 localhost')
            elif verb == 'MAIL':
                sender, rcpts = cmd[10:].strip(), []
                self.say('250 OK')
            elif verb == 'RCPT':
                rcpts.append(cmd[8:].strip())
                self.say('250 OK')
            elif verb == 'DATA':
                self.say('354 End data with <CR><LF>.<CR><LF>')
                data = b''
                for l in self.rfile:
                    if l.rstrip(b'\r\n') == b'.':
                        break
                    data += l[1:] if l.startswith(b'..') else l
                record('mail', ('X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n' % (sender, ', '.join(rcpts))).encode() + data)
                self.say('250 OK')
            elif verb in ('RSET', 'NOOP'):
                self.say('250 OK')
            elif verb == 'QUIT':
                return self.say('221 Bye')
            else:
                self.say('502 Command not implemented')


class SmtpServer(socketserver.ThreadingTCPServer):
    allow_reuse_address = daemon_threads = True


smtp = SmtpServer(('127.0.0.1', opt.smtp_port), Smtp)
threading.Thread(target=smtp.serve_forever, daemon=True).start()
print('HTTP proxy on 127.0.0.1:%d, mail sink on 127.0.0.1:%d, records in %s' % (opt.port, opt.smtp_port, opt.records), flush=True)
try:
    ThreadingHTTPServer(('127.0.0.1', opt.port), Http).serve_forever()
except KeyboardInterrupt:
    pass
