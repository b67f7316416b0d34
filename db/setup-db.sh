#!/usr/bin/env bash
# Installs PostgreSQL if missing, starts it, and creates a fresh database from db/schema.sql
# (after the SQL Server stand-in's T-SQL functions, stubs/SqlClient/tsql-functions.sql), then db/seed/*.sql.
# Usage: db/setup-db.sh [database]   (default: winrecs). Settings: WINRECS_PGUSER / WINRECS_PGPASSWORD (default winrecs/winrecs).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
db="${1:-winrecs}"
user="${WINRECS_PGUSER:-winrecs}"
password="${WINRECS_PGPASSWORD:-winrecs}"

if ! command -v pg_ctlcluster >/dev/null 2>&1; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q postgresql >/dev/null
fi
version="$(ls /usr/lib/postgresql | sort -n | tail -1)"
if ! pg_lsclusters -h | grep -q "^$version main"; then
    pg_createcluster "$version" main >/dev/null
fi
if ! pg_lsclusters -h | grep -q "^$version main .* online"; then
    pg_ctlcluster "$version" main start
fi
for i in $(seq 1 30); do
    su postgres -c "psql -qAtc 'select 1'" >/dev/null 2>&1 && break
    sleep 1
done
su postgres -c "psql -qAtc \"select 1 from pg_roles where rolname = '$user'\"" | grep -q 1 \
    || su postgres -c "psql -qc \"create role $user login superuser password '$password'\""
su postgres -c "psql -qc 'drop database if exists \"$db\" with (force)'" >/dev/null
su postgres -c "psql -qc 'create database \"$db\" owner $user'"
export PGPASSWORD="$password"
psql -q -h localhost -U "$user" -d "$db" -v ON_ERROR_STOP=1 -f "$here/../stubs/SqlClient/tsql-functions.sql"
psql -q -h localhost -U "$user" -d "$db" -v ON_ERROR_STOP=1 -f "$here/schema.sql"
# The seed files beside the schema (field definitions, look-ups, texts, ...), in name order.
for seed in "$here"/seed/*.sql; do
    [ -e "$seed" ] || continue
    psql -q -h localhost -U "$user" -d "$db" -v ON_ERROR_STOP=1 -f "$seed"
done
echo "database $db ready on localhost"
