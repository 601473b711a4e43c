#!/usr/bin/env bash
# Starts the program with everything it needs: PostgreSQL, the database (made when missing) and the
# SQL Server stand-in (services.sh), the fiscal printer and scale stand-ins (stubs/devices.sh), the
# printer stand-in (stubs/Printer, a private CUPS), the dictionary server (stubs/Slowniki on
# 127.0.0.1:8088) and the mail client stand-in (stubs/MailClient on PATH); builds the program and
# runs it under Mono. Needs a display (DISPLAY, or run it with xvfb-run -a). Run as root.
# Arguments go to the program (e.g. /v). The services stay up after the program ends.
set -uo pipefail
cd "$(dirname "$0")"
here=$(pwd)
bash services.sh start || exit 1
bash stubs/devices.sh start || exit 1
export PRINTER_PORT="${PRINTER_PORT:-6310}"
bash stubs/Printer/printer.sh start || echo "start.sh: printer stand-in not started" >&2
export CUPS_SERVER="127.0.0.1:$PRINTER_PORT"
if ! (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null; then
    setsid python3 -m http.server 8088 --bind 127.0.0.1 --directory "$here/stubs/Slowniki" \
        >/tmp/renronex-slowniki.log 2>&1 </dev/null &
fi
export PATH="$here/stubs/MailClient:$PATH"
dotnet build src -c Release -nologo -v q || exit 1
cd src/bin/Release/net48
LD_PRELOAD=/tmp/renronex-devices/ptysignals.so exec mono RENRONEX-Detal.exe "$@"
