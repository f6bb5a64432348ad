#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:$PORT (default 8080) until stopped:
# Mono's fastcgi-mono-server4 on 127.0.0.1:$FASTCGI_PORT (default 9000), behind nginx.
set -e
cd "$(dirname "$0")"
site=$PWD/src/BulkProcessing
port=${PORT:-8080}
fastcgi=${FASTCGI_PORT:-9000}
dotnet build src/BulkProcessing --nologo -v quiet
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$run"' EXIT
trap exit INT TERM
cat > "$run/nginx.conf" <<CONF
daemon off;
pid nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path body;
    proxy_temp_path proxy;
    fastcgi_temp_path fastcgi;
    uwsgi_temp_path uwsgi;
    scgi_temp_path scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$fastcgi;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi &
nginx -p "$run" -c nginx.conf &
echo "Serving http://127.0.0.1:$port/_Default.aspx"
wait
