#!/usr/bin/env bash
# Starts the stand-ins that a run of HF_Download needs and fills them with sample data:
# - Debian's PostgreSQL, in place of the SQL Server that the code names: database and role
#   "calronor" (see src/App.config), loaded anew from src/schema.sql and stubs/sample-data.sql;
# - moto's S3 server on 127.0.0.1:5000, in place of the certificate storage: the keys row's
#   bucket, holding one small file for each printed certificate, at subdirectory + certPath.
# Running it again starts over with the same data.
set -euo pipefail
cd "$(dirname "$0")/.."
S3=http://127.0.0.1:5000

pg_ctlcluster "$(ls /etc/postgresql | sort -V | tail -n 1)" main start >/dev/null 2>&1 || true
sql() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
sql -c "DROP DATABASE IF EXISTS calronor WITH (FORCE)"
sql -c "DROP ROLE IF EXISTS calronor"
sql -c "CREATE ROLE calronor LOGIN PASSWORD 'calronor'"
sql -c "CREATE DATABASE calronor OWNER calronor"
db() { PGPASSWORD=calronor psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U calronor calronor "$@"; }
db -f src/schema.sql -f stubs/sample-data.sql

if ! curl -s -o /dev/null "$S3/"; then
    nohup moto_server -H 127.0.0.1 -p 5000 > /tmp/moto_server.log 2>&1 &
    for _ in $(seq 50); do curl -s -o /dev/null "$S3/" && break; sleep 0.2; done
fi
read -r bucket subdirectory < <(db -At -F ' ' -c "SELECT bucketname, subdirectory FROM appkeys")
files=$(mktemp -d)
for path in $(db -At -c "SELECT certpath FROM certificates WHERE certpath IS NOT NULL"); do
    mkdir -p "$files/$(dirname "$path")"
    printf '%s' "$path" > "$files/$path"
done
export AWS_ACCESS_KEY_ID=sample AWS_SECRET_ACCESS_KEY=sample AWS_DEFAULT_REGION=eu-west-2
aws --endpoint-url "$S3" s3 mb "s3://$bucket" > /dev/null 2>&1 || true
aws --endpoint-url "$S3" s3 cp --quiet --recursive "$files" "s3://$bucket/$subdirectory"
rm -rf "$files"
echo "stand-ins ready: PostgreSQL database calronor, S3 at $S3"
