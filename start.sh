#!/usr/bin/env bash
# Starts ComResProSystem on http://127.0.0.1:PORT/ (default 8080): nginx in front of
# fastcgi-mono-server4, standing in for IIS. Stops both when it ends.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
web=$root/ComResProSystem/src
[ -f "$web/bin/ComResProSystem.dll" ] || dotnet build "$root/ComResProSystem/ComResProSystem.csproj" >&2
[ -f "$web/App_Data/ComResPro.db" ] || sqlite3 "$web/App_Data/ComResPro.db" < "$web/App_Data/ComResPro.sql"
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  charset utf-8;
  client_body_temp_path $run; fastcgi_temp_path $run; proxy_temp_path $run; uwsgi_temp_path $run; scgi_temp_path $run;
  server {
    listen 127.0.0.1:$port;
    root $web;
    index Login.aspx;
    location / {
      fastcgi_pass 127.0.0.1:$((port + 1000));
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$web" /socket=tcp:127.0.0.1:$((port + 1000)) &
mono_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid 2>/dev/null; wait; rm -rf "$run"' EXIT INT TERM
echo "ComResProSystem: http://127.0.0.1:$port/Login.aspx (admin / admin)"
wait -n
