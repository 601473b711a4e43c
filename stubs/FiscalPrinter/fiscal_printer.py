#!/usr/bin/env python3
# Stand-in fiscal printer (stubs/FiscalPrinter): answers GalvaRa.FiscalLib's serial protocol on one
# end of a pseudo-terminal pair (stubs/devices.sh makes the pair; FiscalPrinterPort names the other
# end). ENQ/DLE status bytes, ESC P ... ESC \ frames with their control sums, the error query
# (0#n), model and device info (#v, 1$i), status with the last printout number (23#s, #s),
# cashier login/logout (#p, #q), receipt and invoice start/line/close ($h, $l, $e, $x), drawer ($d).
# Each closed receipt or invoice is written to the log, readable by a person.
# Usage: fiscal_printer.py DEVICE LOG [--codepage mazovia|cp852|cp1250]
import argparse, datetime, os, re, tty

ENQ, DLE, BEL, ESC = 0x05, 0x10, 0x07, 0x1B
CC_CMDS = {'$h', '$l', '$e', '$x', '$c', '$z', '$i', '#p', '#q', '#k', '#r', '#i', '#d'}
RATES = {'A': '23%', 'B': '8%', 'C': '5%', 'D': '0%', 'E': 'ZW', 'F': None, 'G': None}
MAZOVIA = dict(zip(b'\x8f\x95\x90\x9c\xa5\xa3\x98\xa0\xa1\x86\x8d\x91\x92\xa4\xa2\x9e\xa6\xa7', 'ĄĆĘŁŃÓŚŹŻąćęłńóśźż'))


def control_sum(data):
    s = 0xFF
    for b in data:
        s ^= b
    return '%02X' % s


def amount(text):
    return round(float(text), 2)


class Printer:
    def __init__(self, fd, log, codepage, state):
        self.fd, self.log_path, self.codepage, self.state_path = fd, log, codepage, state
        self.error = 0          # code of the last command, read by 0#n
        self.doc = None         # open transaction: dict with kind, header, lines
        self.cashier = ''
        self.number = int(open(state).read().strip() or 0) if os.path.exists(state) else 0

    def decode(self, data):
        if self.codepage == 'mazovia':
            return ''.join(MAZOVIA.get(b, chr(b) if b < 0x80 else '?') for b in data)
        return data.decode(self.codepage, 'replace')

    def send(self, data):
        os.write(self.fd, data)

    def reply(self, text):
        self.send(b'\x1bP' + text.encode('ascii') + b'\x1b\\')

    def write_log(self, lines):
        with open(self.log_path, 'a', encoding='utf-8') as f:
            f.write('\n'.join(lines) + '\n')

    def status_enq(self):
        # 0x60 base, FSK fiscal mode, CMD last command done, PAR transaction open, TRF last
        # transaction closed without error.
        b = 0x60 | 0x08
        if self.error == 0:
            b |= 0x04 | 0x01
        if self.doc is not None:
            b |= 0x02
        return bytes([b])

    def frame(self, raw):
        text = self.decode(raw)
        m = re.match(r'([0-9;]*)([$#][A-Za-z])(.*)\Z', text, re.S)
        if not m:
            self.error = 4
            return
        params, cmd, body = m.group(1).split(';') if m.group(1) else [], m.group(2), m.group(3)
        if cmd in CC_CMDS:
            if len(raw) < 2 or control_sum(raw[:-2]) != raw[-2:].decode('ascii', 'replace'):
                self.error = 2
                self.write_log(['!! Nieprawidłowy bajt kontrolny: ' + text.replace('\r', '|')])
                return
            body = body[:-2]
        if cmd == '#n':
            self.reply('1#E%d' % self.error)
            return
        self.error = 0
        try:
            handler = getattr(self, 'cmd_' + {'$': 'd_', '#': 'h_'}[cmd[0]] + cmd[1], None)
            if handler:
                handler(params, body)
        except (ValueError, IndexError):
            self.error = 4

    # --- queries -------------------------------------------------------------------------------
    def cmd_h_v(self, params, body):
        self.reply('1#VSTANDIN/1.00')

    def cmd_d_i(self, params, body):
        now = datetime.datetime.now().strftime('%Y-%m-%d %H:%M:%S')
        fields = ['2048', '32', '1', 'STD00000001', '0000000000', '2100', str(self.number), '2100', '0',
                  '200', '1', '30', '1', '4', '1', now, now, 'PLN']
        text = '1$I' + '\r'.join(fields) + '\r'
        self.reply(text + control_sum(text.encode('ascii')))

    def cmd_h_s(self, params, body):
        text = '2#X1;0;0;0;0;0;0;0;0/23.00/8.00/5.00/0.00/100.00/101.00/101.00/%d/0/0/0/0/0/0/0/0/STD00000001' % self.number
        self.reply(text + control_sum(text.encode('ascii')))

    def cmd_h_c(self, params, body):
        self.reply(datetime.datetime.now().strftime('1#C%y;%m;%d;%H;%M;%S'))

    # --- cashier, drawer -----------------------------------------------------------------------
    def cmd_h_p(self, params, body):
        f = body.split('\r')
        self.cashier = f[0]
        self.write_log(['%s  Kasjer zalogowany: %s (kasa %s)' % (self.now(), f[0], f[1])])

    def cmd_h_q(self, params, body):
        f = body.split('\r')
        self.cashier = ''
        self.write_log(['%s  Kasjer wylogowany: %s (kasa %s)' % (self.now(), f[0], f[1])])

    def cmd_d_d(self, params, body):
        if params == ['1']:
            self.write_log(['%s  Szuflada otwarta' % self.now()])

    # --- receipt and invoice -------------------------------------------------------------------
    def cmd_d_h(self, params, body):
        if self.doc is not None:
            self.error = 4          # a transaction is already open
            return
        f = body.split('\r')
        if len(params) >= 10:
            # Invoice: number, n buyer lines, NIP, payment date, payment type, receiver, creator,
            # system number (NovitusOnline puts buyer line 1 last, after '#').
            n = int(params[1])
            buyer = f[1:1 + n]
            rest = f[1 + n:]
            if len(params) >= 11 and len(rest) > 6 and rest[6].startswith('#'):
                buyer = [rest[6][1:]] + buyer
            self.doc = {'kind': 'FAKTURA', 'number': f[0], 'buyer': [b for b in buyer if b],
                        'nip': rest[0], 'due': rest[1], 'payment': rest[2], 'lines': []}
        else:
            n = int(params[1])
            self.doc = {'kind': 'PARAGON FISKALNY', 'header': [l.lstrip('#') for l in f[:n]], 'lines': [],
                        'nip': f[n] if len(params) >= 4 else ''}

    def cmd_d_l(self, params, body):
        if self.doc is None:
            self.error = 29
            return
        name, qty, values = body.split('\r')
        ptu, price, gross = values.split('/')[:3]
        if not re.fullmatch(r'[A-G]|NP', ptu):
            self.error = 4
            return
        float(qty)
        self.doc['lines'].append((int(params[0]), name, qty, ptu, amount(price), amount(gross)))

    def cmd_d_e(self, params, body):
        if self.doc is None:
            self.error = 29
            return
        action = int(params[0])
        f = body[3:].split('\r')
        values = f[-1].split('/')
        if self.doc['kind'] == 'FAKTURA':
            total, cash = amount(values[1]), amount(values[2])
            extra = ['Zapłata: ' + f[-4]] + ['Odbiorca: ' + f[-3]] * (f[-3] != '') + ['Wystawił: ' + f[-2]]
        else:
            cash, total = amount(values[0]), amount(values[1])
            extra = ['Gotówka: %.2f' % cash] if cash else []
        self.close(action, total, extra)

    def cmd_d_x(self, params, body):
        if self.doc is None:
            self.error = 29
            return
        n = int(params[0])
        f = body[3:].split('\r')[1:]
        names = f[n:n + 3]
        v = [amount(x) for x in f[-1].split('/')[:6]]
        extra = ['Rabat: %.2f' % v[1]] if v[1] else []
        for label, value in (('Gotówka', v[2]), ('Karta ' + names[0], v[3]), ('Czek ' + names[1], v[4]), ('Bon ' + names[2], v[5])):
            if value:
                extra.append('%s: %.2f' % (label.strip(), value))
        change = sum(v[2:6]) - (v[0] - v[1])
        if change > 0.005:
            extra.append('Reszta: %.2f' % change)
        extra += [l for l in f[:n] if l]
        self.close(int(params[2]), v[0], extra)

    def close(self, action, total, extra):
        doc = self.doc
        if action == 0:
            self.doc = None
            self.write_log(['%s  %s ANULOWANY' % (self.now(), doc['kind']), ''])
            return
        lines_total = round(sum(l[5] for l in doc['lines']), 2)
        if abs(lines_total - total) > 0.005:
            self.error = 27
            self.write_log(['!! Błędna suma całkowita: %.2f, pozycje dają %.2f' % (total, lines_total)])
            return
        self.number += 1
        with open(self.state_path, 'w') as f:
            f.write(str(self.number))
        out = ['==== %s  %s  nr wydruku %d' % (self.now(), doc['kind'], self.number)]
        if self.cashier:
            out.append('Kasjer: ' + self.cashier)
        if doc['kind'] == 'FAKTURA':
            out += ['Faktura nr ' + doc['number']] + ['Nabywca: ' + b for b in doc['buyer']]
            out += ['NIP nabywcy: ' + doc['nip'], 'Termin płatności: %s, %s' % (doc['due'], doc['payment'])]
        else:
            out += doc['header']
            if doc['nip']:
                out.append('NIP nabywcy: ' + doc['nip'])
        for no, name, qty, ptu, price, gross in doc['lines']:
            out.append('%3d. %-40s %10s x %9.2f = %9.2f %s' % (no, name, qty, price, gross, ptu))
        for ptu in sorted({l[3] for l in doc['lines']}):
            out.append('Sprzedaż opodatkowana %s %s: %.2f' % (ptu, RATES.get(ptu) or '', sum(l[5] for l in doc['lines'] if l[3] == ptu)))
        out.append('SUMA PLN: %.2f' % total)
        self.doc = None
        self.write_log(out + extra + [''])

    def now(self):
        return datetime.datetime.now().strftime('%Y-%m-%d %H:%M:%S')

    def run(self):
        buf = b''
        while True:
            data = os.read(self.fd, 4096)
            if not data:
                continue
            buf += data
            while buf:
                if buf[0] == ENQ:
                    self.send(self.status_enq())
                    buf = buf[1:]
                elif buf[0] == DLE:
                    self.send(b'\x74')      # on-line, paper present, no error
                    buf = buf[1:]
                elif buf[0] == ESC:
                    if len(buf) < 2:
                        break
                    end = buf.find(b'\x1b\\', 2)
                    if buf[1:2] != b'P':
                        buf = buf[1:]
                    elif end < 0:
                        break
                    else:
                        self.frame(buf[2:end])
                        buf = buf[end + 2:]
                else:
                    buf = buf[1:]           # BEL and stray bytes


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('device')
    ap.add_argument('log')
    ap.add_argument('--codepage', default='mazovia', choices=['mazovia', 'cp852', 'cp1250'])
    a = ap.parse_args()
    fd = os.open(a.device, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    Printer(fd, a.log, a.codepage, a.log + '.nr').run()


if __name__ == '__main__':
    main()
