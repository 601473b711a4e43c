#!/usr/bin/env bash
# Device stand-ins: starts or stops the fiscal printer (stubs/FiscalPrinter) and the scale
# (stubs/Scale), each on one end of a socat pseudo-terminal pair. The program's settings name the
# other ends: FiscalPrinterPort=/tmp/renronex-fiscal, ScalePort=/tmp/renronex-scale.
# Mono opens a pty as a serial port only with stubs/PtySignals loaded: run the program (or the
# tests) with LD_PRELOAD=/tmp/renronex-devices/ptysignals.so, which `start` builds.
# The printer writes its receipts and invoices to /tmp/renronex-fiscal.log; the scale weighs what
# /tmp/renronex-scale.weight says (kg, e.g. 1.250).
# Usage: bash stubs/devices.sh start|stop
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=/tmp/renronex-devices
fiscal=/tmp/renronex-fiscal
scale=/tmp/renronex-scale

stop() {
    for f in "$run"/*.pid; do
        [ -f "$f" ] || continue
        kill "$(cat "$f")" 2>/dev/null || true
        rm -f "$f"
    done
    rm -f "$fiscal" "$scale" "$run/fiscal.dev" "$run/scale.dev"
}

# pair NAME LINK: a pty pair whose ends are LINK (the program's) and $run/NAME.dev (the stand-in's).
pair() {
    setsid socat pty,raw,echo=0,link="$2" pty,raw,echo=0,link="$run/$1.dev" >"$run/$1.socat.out" 2>&1 </dev/null &
    echo $! >"$run/$1.socat.pid"
    for _ in $(seq 50); do
        [ -e "$2" ] && [ -e "$run/$1.dev" ] && return 0
        sleep 0.1
    done
    echo "socat made no pty pair for $1" >&2
    return 1
}

start() {
    mkdir -p "$run"
    stop
    if [ ! -f "$run/ptysignals.so" ] || [ "$here/PtySignals/ptysignals.c" -nt "$run/ptysignals.so" ]; then
        cc -shared -fPIC -O2 -o "$run/ptysignals.so" "$here/PtySignals/ptysignals.c" -ldl
    fi
    pair fiscal "$fiscal"
    setsid python3 "$here/FiscalPrinter/fiscal_printer.py" "$run/fiscal.dev" "$fiscal.log" >"$run/fiscal.out" 2>&1 </dev/null &
    echo $! >"$run/fiscal.pid"
    pair scale "$scale"
    [ -f "$scale.weight" ] || echo 0.000 >"$scale.weight"
    setsid python3 "$here/Scale/scale.py" "$run/scale.dev" "$scale.weight" >"$run/scale.out" 2>&1 </dev/null &
    echo $! >"$run/scale.pid"
    sleep 0.3
    echo "FiscalPrinterPort=$fiscal (log $fiscal.log)  ScalePort=$scale (weight $scale.weight)"
    echo "run with: LD_PRELOAD=$run/ptysignals.so"
}

case "${1:-}" in
    start) start ;;
    stop) stop ;;
    *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
