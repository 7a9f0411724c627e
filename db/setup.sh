#!/usr/bin/env bash
# Installs (when missing) and starts the local PostgreSQL, and creates the role and database that
# src/appsettings.json names, loading db/schema.sql when the database is new. Safe to run again: keeps the data.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
ver=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
pg_lsclusters -h | grep -q "^$ver main " || pg_createcluster "$ver" main
if ! pg_lsclusters -h | grep -q "^$ver main .* online"; then
  # A server stopped by a kill can leave its socket lock file behind while its process still exits: wait for that, then drop it.
  for lock in /var/run/postgresql/.s.PGSQL.*.lock; do
    [ -e "$lock" ] || continue
    pid=$(head -n 1 "$lock"); n=0
    while [ $n -lt 30 ] && [ "$(cat "/proc/$pid/comm" 2>/dev/null)" = postgres ]; do sleep 1; n=$((n+1)); done
    rm -f "$lock"
  done
  pg_ctlcluster "$ver" main start
fi
setting() { grep -o '"Default": *"[^"]*"' ../src/appsettings.json | sed -n "s/.*[\";]$1=\([^;\"]*\).*/\1/p"; }
db=$(setting Database); user=$(setting Username); password=$(setting Password)
sql() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ -n "$(sql -c "SELECT 1 FROM pg_roles WHERE rolname = '$user'")" ] || sql -c "CREATE ROLE $user LOGIN PASSWORD '$password'"
if [ -z "$(sql -c "SELECT 1 FROM pg_database WHERE datname = '$db'")" ]; then
  sql -c "CREATE DATABASE $db OWNER $user"
  PGPASSWORD=$password psql -v ON_ERROR_STOP=1 -q -h localhost -U "$user" -d "$db" -f schema.sql
fi
