#!/usr/bin/env bash
# Stops what start.sh started.
root=$(cd "$(dirname "$0")" && pwd)
var=$root/var
[ -f "$var/nginx/nginx.pid" ] && nginx -p "$var/nginx" -c "$var/nginx/nginx.conf" -s stop 2>/dev/null
for p in fastcgi standins; do
  [ -f "$var/$p.pid" ] && pkill -P "$(cat "$var/$p.pid")" 2>/dev/null; [ -f "$var/$p.pid" ] && kill "$(cat "$var/$p.pid")" 2>/dev/null
  rm -f "$var/$p.pid"
done
exit 0
