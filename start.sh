#!/usr/bin/env bash
# Builds the program, starts MariaDB with the lanvovo database and its schema,
# and serves src/ through fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080/.
set -e
cd "$(dirname "$0")"
root=$(pwd)

dotnet build src/LanvoVo.csproj -nologo -v q

service mariadb start > /dev/null
mariadb -e "CREATE DATABASE IF NOT EXISTS lanvovo;
  CREATE USER IF NOT EXISTS 'lanvovo'@'127.0.0.1' IDENTIFIED BY 'lanvovo';
  CREATE USER IF NOT EXISTS 'lanvovo'@'localhost' IDENTIFIED BY 'lanvovo';
  GRANT ALL ON lanvovo.* TO 'lanvovo'@'127.0.0.1';
  GRANT ALL ON lanvovo.* TO 'lanvovo'@'localhost';"
mariadb lanvovo < db/schema.sql

mkdir -p run src/Uploads   # signatures land here; the code makes the photo and log folders itself
servers="fastcgi-mono-server4.exe /applications=/:$root/src|nginx -p $root"
pkill -f "$servers" || true   # stop what an earlier start left running
for i in $(seq 1 20); do pgrep -f "$servers" > /dev/null || break; sleep 0.5; done
pkill -9 -f "$servers" || true
(cd src && exec nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 /printlog=True \
  > "$root/run/fastcgi.log" 2>&1 &)
nginx -p "$root" -c "$root/nginx.conf"

for i in $(seq 1 120); do
  if curl -sf -o /dev/null -X POST -H 'Content-Type: application/json' -d '{"name":"start"}' \
      http://127.0.0.1:8080/LANRITORCall.aspx/GetCurrentTime; then
    echo "LanvoVo is serving on http://127.0.0.1:8080/"
    exit 0
  fi
  sleep 1
done
echo "LanvoVo did not answer; see run/fastcgi.log" >&2
exit 1
