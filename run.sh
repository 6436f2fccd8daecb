#!/usr/bin/env bash
# ./run.sh test: build, start, test, stop. ./run.sh: build, start, serve until stopped.
set -e
cd "$(dirname "$0")"
packages="mono-devel mono-fastcgi-server4 nginx-light mariadb-server"
if ! dpkg -s $packages >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -q
    apt-get install -y -q $packages
fi
if [ ! -f src/ckeditor/ckeditor.js ]; then
    mkdir -p src/ckeditor
    tar xzf "/tmp/$(npm pack -s --pack-destination /tmp ckeditor4@4.22.1)" -C src/ckeditor --strip-components=1
fi
dotnet build MVPClassLib
dotnet build stubs/CKEditor.NET
service mariadb start
mariadb < db/schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf &
trap 'kill %1 %2' EXIT
curl -sfo /dev/null --retry 120 --retry-all-errors --retry-delay 1 http://127.0.0.1:8090/AdminContentMaster.aspx || true
echo "Serving http://127.0.0.1:8090/AdminContentMaster.aspx"
if [ "$1" = test ]; then
    dotnet test tests
else
    wait
fi
