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
pg_lsclusters -h | grep -q "^$ver main .* online" || pg_ctlcluster "$ver" main start
setting() { grep -o '"Default": *"[^"]*"' ../src/appsettings.json | sed -n "s/.*[\";]$1=\([^;\"]*\).*/\1/p"; }
db=$(setting Database); user=$(setting Username); password=$(setting Password)
sql() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
[ -n "$(sql -c "SELECT 1 FROM pg_roles WHERE rolname = '$user'")" ] || sql -c "CREATE ROLE $user LOGIN PASSWORD '$password'"
if [ -z "$(sql -c "SELECT 1 FROM pg_database WHERE datname = '$db'")" ]; then
  sql -c "CREATE DATABASE $db OWNER $user"
  PGPASSWORD=$password psql -v ON_ERROR_STOP=1 -q -h localhost -U "$user" -d "$db" -f schema.sql
fi
