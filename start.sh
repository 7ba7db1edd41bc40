#!/usr/bin/env bash
# Builds the site, creates its database when missing, and serves it on http://127.0.0.1:8080
# through fastcgi-mono-server4 and nginx. Ctrl-C (or a TERM to this script) ends both.
set -e
cd "$(dirname "$0")"
dotnet build src/Site.csproj -nologo -v q
[ -f src/App_Data/Products.db ] || sqlite3 src/App_Data/Products.db < src/App_Data/Products.sql
mkdir -p .nginx
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9081 &
fastcgi_pid=$!
nginx -p "$PWD" -c nginx.conf -e .nginx/error.log &
nginx_pid=$!
trap 'kill $fastcgi_pid $nginx_pid 2>/dev/null' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:8080/Products/WebPages/LoginPage.aspx"
wait
