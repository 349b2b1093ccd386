#!/bin/bash
# Builds, starts PostgreSQL with Web.config's role and database, then the site on 127.0.0.1:8080.
set -e
cd "$(dirname "$0")"
dotnet build src -nologo -v q
pg_ctlcluster 15 main start 2>/dev/null || true
runuser -u postgres -- psql -qc "CREATE ROLE eventplanner LOGIN PASSWORD 'eventplanner'" 2>/dev/null || true
runuser -u postgres -- createdb -O eventplanner eventplanner 2>/dev/null || true
while pkill -f fastcgi-mono-server4; do sleep 1; done
nohup fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/eventplanner-mono.log 2>&1 &
sed "s|@ROOT@|$PWD/src|" nginx.conf > /tmp/eventplanner-nginx.conf
nginx -c /tmp/eventplanner-nginx.conf -s quit 2>/dev/null && sleep 1 || true
nginx -c /tmp/eventplanner-nginx.conf
for i in $(seq 60); do curl -sfo /dev/null http://127.0.0.1:8080/Event/Index.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/"
