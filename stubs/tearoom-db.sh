#!/usr/bin/env bash
# Stand-in for the Oracle XE server that the program names (localhost:1521, service XE, user tearoom): starts
# Debian's PostgreSQL on localhost:1521 when nothing listens there, makes role tearoom and database XE, and loads
# src/DataAccess/TeaRoom.sql afresh.
set -euo pipefail
cd "$(dirname "$0")/.."
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
DATA=${TEAROOM_PGDATA:-/var/tmp/tearoom-pgdata}

as_postgres() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi
}

if ! pg_isready -q -h localhost -p 1521; then
    if [ ! -s "$DATA/PG_VERSION" ]; then
        mkdir -p "$DATA"
        [ "$(id -u)" = 0 ] && chown postgres "$DATA"
        as_postgres "$PGBIN/initdb" -D "$DATA" -U postgres --auth=trust -E UTF8 --locale=C >/dev/null
    fi
    as_postgres "$PGBIN/pg_ctl" -D "$DATA" -l "$DATA/server.log" -w \
        -o "-p 1521 -c listen_addresses=localhost -k $DATA" start >/dev/null
fi

psql -q -h localhost -p 1521 -U postgres -d postgres -v ON_ERROR_STOP=1 <<'SQL'
SELECT 'CREATE ROLE tearoom LOGIN' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'tearoom') \gexec
SELECT 'CREATE DATABASE "XE" OWNER tearoom' WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'XE') \gexec
SQL
psql -q -h localhost -p 1521 -U tearoom -d XE -v ON_ERROR_STOP=1 -f src/DataAccess/TeaRoom.sql
echo "tearoom database ready on localhost:1521"
