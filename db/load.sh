#!/bin/bash
# PostgreSQL を起動し、SK0504 のロールとデータベースを作って schema.sql を流す (何度でも)
set -euo pipefail
cd "$(dirname "$0")"
# 止められたばかりのサーバーはゾンビのまま pid を残すので、生きたプロセスが無くなってから pid ファイルを消して起動する
for i in $(seq 60); do
  pg_isready -q && break
  if ! ps -C postgres -o stat= | grep -qv Z; then
    rm -f /var/lib/postgresql/15/main/postmaster.pid /var/run/postgresql/.s.PGSQL.5432.lock
    pg_ctlcluster 15 main start
  fi
  sleep 1
done
su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DO $$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'sk0504') THEN CREATE ROLE sk0504 LOGIN PASSWORD 'sk0504'; END IF;
END $$;
SQL
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'sk0504'\"" | grep -q 1 || su postgres -c "createdb -O sk0504 sk0504"
PGPASSWORD=sk0504 psql -h localhost -U sk0504 -d sk0504 -q -v ON_ERROR_STOP=1 -f schema.sql
