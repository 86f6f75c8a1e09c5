#!/usr/bin/env bash
# Starts the module's own PostgreSQL 15 cluster on 127.0.0.1 (data folder .pgdata beside this folder, port 55432),
# creates the database "lims" and loads schema.sql when the database is new. Safe to run again.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data="${LIMS_PGDATA:-$here/../.pgdata}"
port="${LIMS_PGPORT:-55432}"
bin=/usr/lib/postgresql/15/bin
as_pg() { if [ "$(id -un)" = postgres ]; then "$@"; else runuser -u postgres -- "$@"; fi; }
mkdir -p "$data"
[ "$(id -un)" = postgres ] || chown postgres "$data"
chmod 700 "$data"
if [ ! -f "$data/PG_VERSION" ]; then
  as_pg "$bin/initdb" -D "$data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! as_pg "$bin/pg_ctl" -D "$data" status >/dev/null 2>&1; then
  as_pg "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $port -k /tmp" start >/dev/null
fi
psql="psql -h 127.0.0.1 -p $port -U postgres -v ON_ERROR_STOP=1 -q"
if [ -z "$($psql -tAc "select 1 from pg_database where datname='lims'")" ]; then
  $psql -c "create database lims"
  $psql -d lims -f "$here/schema.sql"
fi
echo "PostgreSQL on 127.0.0.1:$port, database lims"
