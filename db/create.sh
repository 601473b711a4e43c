#!/bin/bash
# Creates (or recreates) the program's database on the local PostgreSQL 15 cluster.
# Run as root. Usage: db/create.sh [database-name]   (default: renronex)
set -euo pipefail
DB="${1:-renronex}"
DB="${DB,,}"   # the stand-in connects to Initial Catalog lower-cased
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
cd /   # psql as postgres needs a readable working directory

if ! pg_lsclusters -h 2>/dev/null | awk '$1=="15" && $2=="main" {print $4}' | grep -q online; then
    pg_ctlcluster 15 main start
fi
for i in $(seq 1 30); do
    pg_isready -q -h 127.0.0.1 -p 5432 && break
    sleep 1
done

psql_pg() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -h /var/run/postgresql -p 5432 "$@"; }

psql_pg -d postgres <<SQL
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'renronex') THEN
    CREATE ROLE renronex LOGIN SUPERUSER PASSWORD 'renronex';
  ELSE
    ALTER ROLE renronex LOGIN SUPERUSER PASSWORD 'renronex';
  END IF;
END \$\$;
SQL
psql_pg -d postgres -c "DROP DATABASE IF EXISTS \"$DB\" WITH (FORCE)"
psql_pg -d postgres -c "CREATE DATABASE \"$DB\" OWNER renronex ENCODING 'UTF8' TEMPLATE template0"

for f in "$DIR"/*.sql; do
    PGPASSWORD=renronex PGOPTIONS="-c client_min_messages=warning" psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U renronex -d "$DB" -f "$f" >/dev/null
done
echo "database $DB created"
