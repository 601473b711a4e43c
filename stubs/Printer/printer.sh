#!/usr/bin/env bash
# Stand-in printer for the program: `printer.sh start|stop`.
# Mono's System.Drawing.Printing prints only through a CUPS server (it lists CUPS's printers and
# sends each job to CUPS as PostScript; with no CUPS server it has no printer at all). This starts a
# private cupsd (Debian's cups-daemon; nothing else of CUPS is needed) on 127.0.0.1:$PRINTER_PORT
# (6310) with one printer, RENRONEX-Druk (the default), whose device is the backend ./druk: every
# job ends up as a file in $PRINTER_DIR/out. Programs reach it with CUPS_SERVER=127.0.0.1:6310.
# Run as root (cupsd hands the jobs to user lp).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
PRINTER_DIR="${PRINTER_DIR:-/tmp/renronex-printer}"
PRINTER_PORT="${PRINTER_PORT:-6310}"
case "$1" in
start)
  [ -f "$PRINTER_DIR/cupsd.pid" ] && kill -0 "$(cat "$PRINTER_DIR/cupsd.pid")" 2>/dev/null && exit 0
  command -v cupsd >/dev/null || { echo "printer.sh: cupsd missing (apt-get install -y --no-install-recommends cups-daemon)" >&2; exit 1; }
  rm -rf "$PRINTER_DIR/conf" "$PRINTER_DIR/bin"
  mkdir -p "$PRINTER_DIR/conf/ppd" "$PRINTER_DIR/spool" "$PRINTER_DIR/cache" "$PRINTER_DIR/state" "$PRINTER_DIR/log" \
           "$PRINTER_DIR/bin/backend" "$PRINTER_DIR/out"
  chmod 755 "$PRINTER_DIR" "$PRINTER_DIR/bin" "$PRINTER_DIR/bin/backend"
  chmod 1777 "$PRINTER_DIR/out"
  cp "$here/druk" "$PRINTER_DIR/bin/backend/druk"; chmod 755 "$PRINTER_DIR/bin/backend/druk"
  ln -s /usr/lib/cups/daemon "$PRINTER_DIR/bin/daemon"
  ln -s /usr/lib/cups/notifier "$PRINTER_DIR/bin/notifier"
  cat > "$PRINTER_DIR/conf/cupsd.conf" <<EOC
Listen 127.0.0.1:$PRINTER_PORT
LogLevel warn
WebInterface No
Browsing No
DefaultAuthType None
<Location />
  Order allow,deny
  Allow all
</Location>
EOC
  cat > "$PRINTER_DIR/conf/cups-files.conf" <<EOC
ServerRoot $PRINTER_DIR/conf
ServerBin $PRINTER_DIR/bin
RequestRoot $PRINTER_DIR/spool
CacheDir $PRINTER_DIR/cache
StateDir $PRINTER_DIR/state
ErrorLog $PRINTER_DIR/log/error_log
AccessLog $PRINTER_DIR/log/access_log
PageLog $PRINTER_DIR/log/page_log
User lp
Group lp
EOC
  cat > "$PRINTER_DIR/conf/printers.conf" <<EOC
<DefaultPrinter RENRONEX-Druk>
Info RENRONEX printer stand-in
DeviceURI druk:$PRINTER_DIR/out
State Idle
Accepting Yes
Shared No
</DefaultPrinter>
EOC
  cupsd -f -c "$PRINTER_DIR/conf/cupsd.conf" -s "$PRINTER_DIR/conf/cups-files.conf" >"$PRINTER_DIR/log/cupsd.out" 2>&1 &
  echo $! > "$PRINTER_DIR/cupsd.pid"
  for i in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/$PRINTER_PORT) 2>/dev/null && exit 0 || sleep 0.2
  done 2>/dev/null
  echo "printer.sh: cupsd did not start (see $PRINTER_DIR/log)" >&2; exit 1 ;;
stop)
  [ -f "$PRINTER_DIR/cupsd.pid" ] && kill "$(cat "$PRINTER_DIR/cupsd.pid")" 2>/dev/null; rm -f "$PRINTER_DIR/cupsd.pid" ;;
*) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
