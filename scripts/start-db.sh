#!/usr/bin/env bash
# Starts a private PostgreSQL cluster on 127.0.0.1:${PGPORT:-55432} (data in /tmp, outside the
# repo) and loads the databases mis1 and fin01 from db/*.sql the first time.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=${PGPORT:-55432}
data=${PGDATA_DIR:-/tmp/elrelix-pgdata}
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
if "$bin/pg_isready" -q -h 127.0.0.1 -p "$port"; then exit 0; fi
if [ ! -s "$data/PG_VERSION" ]; then
  mkdir -p "$data" && chown postgres "$data"
  su postgres -c "$bin/initdb -D '$data' -U postgres -A trust -E UTF8 --locale=C.UTF-8" >/dev/null
  fresh=1
fi
su postgres -c "$bin/pg_ctl -D '$data' -l '$data/server.log' -o '-p $port -k /tmp -c listen_addresses=127.0.0.1' -w start" >/dev/null
if [ "${fresh:-0}" = 1 ]; then
  for db in mis1 fin01; do
    psql -q -h 127.0.0.1 -p "$port" -U postgres -c "create database $db" >/dev/null
    psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$port" -U postgres -d "$db" -f "$root/db/$db.sql" >/dev/null
  done
  psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$port" -U postgres -d mis1 -f "$root/stubs/NagaWS1/mssql.sql" >/dev/null
fi
