#!/usr/bin/env bash
# Starts or stops what the program needs besides itself:
#   start [--fresh]  PostgreSQL 15 (cluster 15/main), the database (db/create.sh when it is missing, always with
#                    --fresh), and the SQL Server stand-in (stubs/SqlServer, built and started in the background);
#                    waits until the stand-in answers on its port.
#   stop             stops the stand-in started here (PostgreSQL stays up).
# Environment: RENRONEX_DB (database, default renronex), STANDIN_PORT (default 1433). Run as root (PostgreSQL).
set -uo pipefail
cd "$(dirname "$0")"
DB="${RENRONEX_DB:-renronex}"
PORT="${STANDIN_PORT:-1433}"
RUN="${TMPDIR:-/tmp}"
TAG="$PORT-$(pwd | md5sum | cut -c1-8)"   # per checkout: stop only ever ends the stand-in this checkout started
PIDFILE="$RUN/renronex-standin-$TAG.pid"
LOG="$RUN/renronex-standin-$TAG.log"

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

stop_standin() {
    if [ -f "$PIDFILE" ]; then
        pid=$(cat "$PIDFILE")
        kill "$pid" 2>/dev/null && for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.2; done
        rm -f "$PIDFILE"
    fi
}

case "${1:-}" in
start)
    if ! pg_lsclusters -h 2>/dev/null | awk '$1=="15" && $2=="main" {print $4}' | grep -q online; then
        pg_ctlcluster 15 main start || { echo "services: PostgreSQL did not start" >&2; exit 1; }
    fi
    for i in $(seq 1 30); do pg_isready -q -h 127.0.0.1 -p 5432 && break; sleep 1; done
    exists=$(runuser -u postgres -- psql -X -tAc "SELECT 1 FROM pg_database WHERE datname = '${DB,,}'" 2>/dev/null)
    if [ "${2:-}" = "--fresh" ] || [ "$exists" != "1" ]; then
        bash db/create.sh "$DB" || { echo "services: db/create.sh failed" >&2; exit 1; }
    fi
    dotnet build stubs/SqlServer -c Release -nologo -v q >/dev/null || { echo "services: stand-in build failed" >&2; exit 1; }
    stop_standin
    if answers "$PORT"; then
        echo "services: port $PORT already answers (a stand-in started elsewhere); using it" >&2
        exit 0
    fi
    nohup dotnet stubs/SqlServer/bin/Release/net10.0/SqlServerStandIn.dll "Port=$PORT" >"$LOG" 2>&1 &
    echo $! >"$PIDFILE"
    for i in $(seq 1 100); do answers "$PORT" && { echo "services: SQL Server stand-in on 127.0.0.1:$PORT (log $LOG)"; exit 0; }; sleep 0.2; done
    echo "services: the stand-in did not answer on $PORT; see $LOG" >&2
    exit 1
    ;;
stop)
    stop_standin
    ;;
*)
    echo "usage: services.sh start [--fresh] | stop" >&2
    exit 2
    ;;
esac
