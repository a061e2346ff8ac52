#!/usr/bin/env bash
# Builds the web site and serves it at http://127.0.0.1:$PORT/ (8080 unless PORT is set):
# fastcgi-mono-server4 behind nginx. Ctrl-C stops both.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${PORT:-8080}"
FASTCGI_PORT=$((PORT + 1))
WEBROOT="$PWD/004_BlogMVC/src/BlogMVC/Web"

dotnet build 004_BlogMVC/BlogMVC.Web.csproj
mkdir -p "$WEBROOT/App_Data"
[ -f "$WEBROOT/App_Data/BlogMVC.sqlite" ] || sqlite3 "$WEBROOT/App_Data/BlogMVC.sqlite" < 001_BlogMVC/BlogMVC.sql

RUN="$(mktemp -d)"
cat > "$RUN/nginx.conf" <<EOF
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $RUN/body;
    fastcgi_temp_path $RUN/fastcgi;
    proxy_temp_path $RUN/proxy;
    uwsgi_temp_path $RUN/uwsgi;
    scgi_temp_path $RUN/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $WEBROOT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
EOF

MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$WEBROOT" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
FASTCGI=$!
nginx -c "$RUN/nginx.conf" -g 'daemon off;' &
NGINX=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null || true; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Blog MVC: http://127.0.0.1:$PORT/"
wait
