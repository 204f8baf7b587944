#!/usr/bin/env bash
# Replaces the budget server's database setup: starts the local PostgreSQL 15 cluster if needed,
# creates the login role budget/budget and the database budget if missing, then (re)loads
# db/schema.sql, db/seed.sql and the comparison templates in templates/*.xml.
# Run as root (or as a user that may sudo to postgres). Safe to run again: everything is recreated.
# Usage: stubs/Budget/setup-db.sh
set -euo pipefail

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PG_VERSION=15
PG_CLUSTER=main
export PGCLIENTENCODING=UTF8

as_postgres() {
    if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else sudo -u postgres "$@"; fi
}

# 1. Start the cluster and wait until it accepts connections.
if ! pg_isready -q -h localhost -p 5432; then
    if [ "$(id -u)" = 0 ]; then
        pg_ctlcluster "$PG_VERSION" "$PG_CLUSTER" start || true
    else
        sudo pg_ctlcluster "$PG_VERSION" "$PG_CLUSTER" start || true
    fi
    for _ in $(seq 1 60); do
        pg_isready -q -h localhost -p 5432 && break
        sleep 1
    done
    pg_isready -q -h localhost -p 5432 || { echo "PostgreSQL did not start" >&2; exit 1; }
fi

# 2. Role and database (as postgres, over the local socket).
as_postgres psql -v ON_ERROR_STOP=1 -q -d postgres <<'SQL'
do $$
begin
    if not exists (select 1 from pg_roles where rolname = 'budget') then
        create role budget login password 'budget';
    else
        alter role budget login password 'budget';
    end if;
end
$$;
SQL
if [ "$(as_postgres psql -tAc "select 1 from pg_database where datname = 'budget'" -d postgres)" != 1 ]; then
    as_postgres psql -v ON_ERROR_STOP=1 -q -d postgres \
        -c "create database budget owner budget encoding 'UTF8' lc_collate 'C' lc_ctype 'C' template template0"
fi

# 3. Schema, seed data and templates, as budget over localhost with the password.
export PGPASSWORD=budget
PSQL=(psql -v ON_ERROR_STOP=1 -q -h localhost -p 5432 -U budget -d budget)
"${PSQL[@]}" -f "$HERE/db/schema.sql"
"${PSQL[@]}" -f "$HERE/db/seed.sql"
for type in Subject ProjectSubject Account; do
    echo "insert into 数据对比模板 (\"CompareType\", \"Template\") values (:'type', :'template');" |
        "${PSQL[@]}" -v type="$type" -v template="$(cat "$HERE/templates/$type.xml")"
done

echo "budget database ready: Host=localhost;Port=5432;Username=budget;Password=budget;Database=budget"
