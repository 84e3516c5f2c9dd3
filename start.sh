#!/usr/bin/env bash
# Starts PortalCorredores on 127.0.0.1: builds it, starts the stand-in servers (OTRS help desk, SMTP,
# WS_Amazon), the ASP.NET host (fastcgi-mono-server4) and nginx in front of it, and prints the page's
# address. The SQLite files under var/data are made from src/data/*.sql on first use. Stop: bash stop.sh
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
var=$root/var
bash "$root/stop.sh" >/dev/null 2>&1 || true
dotnet build "$root/PortalCorredores.slnx" -nologo -v q -clp:ErrorsOnly
mkdir -p "$var/log" "$var/nginx"
standins=$(ls "$root"/stubs/servers/bin/*/net48/StandIns.exe | head -1)
nohup mono "$standins" "$var" >"$var/log/standins.log" 2>&1 &
echo $! >"$var/standins.pid"
nohup fastcgi-mono-server4 /applications=/:"$root/web/" /socket=tcp:127.0.0.1:18481 >"$var/log/fastcgi.log" 2>&1 &
echo $! >"$var/fastcgi.pid"
cat >"$var/nginx/nginx.conf" <<EOF
user root;
worker_processes 1;
pid $var/nginx/nginx.pid;
error_log $var/log/nginx-error.log;
events { worker_connections 64; }
http {
  include /etc/nginx/mime.types;
  access_log $var/log/nginx-access.log;
  client_max_body_size 50m;
  client_body_temp_path $var/nginx/body;
  fastcgi_temp_path $var/nginx/fastcgi;
  proxy_temp_path $var/nginx/proxy;
  server {
    listen 127.0.0.1:18480;
    root $root/web;
    location ~ \.(aspx|svc)(/|\$) {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:18481;
    }
  }
}
EOF
nginx -p "$var/nginx" -c "$var/nginx/nginx.conf"
url="http://127.0.0.1:18480/preregistrocorredor.aspx?1"
for i in $(seq 1 90); do
  if curl -sf -o /dev/null "$url" && grep -q ready "$var/log/standins.log"; then
    echo "PortalCorredores is up: $url"
    exit 0
  fi
  sleep 1
done
echo "PortalCorredores did not start; see $var/log" >&2
exit 1
