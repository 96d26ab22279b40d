#!/bin/sh
# Builds the site, makes each missing App_Data database from its SQL file and serves the site on
# http://127.0.0.1:$PORT/ (8080 when unset): fastcgi-mono-server4 behind nginx, both on 127.0.0.1.
# With a command given, runs it once the site answers, then stops both with the command's exit code.
set -e
cd "$(dirname "$0")"
dotnet build src
for sql in src/App_Data/*.sql; do
    [ -f "${sql%.sql}.sqlite" ] || sqlite3 "${sql%.sql}.sqlite" < "$sql"
done
port=${PORT:-8080}
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
daemon off; pid nginx.pid; error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$port;
        root $PWD/src;
        # ASP.NET never serves these folders.
        location ~ ^/(App_Data|bin)/ { return 404; }
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$((port + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$((port + 1)) &
fastcgi=$!
nginx -p "$run" -c nginx.conf &
nginx=$!
trap 'kill $fastcgi $nginx; wait; rm -rf "$run"' EXIT
trap 'exit 130' INT TERM
if [ $# -eq 0 ]; then
    wait
else
    curl -s -o "$run/answer" --retry 60 --retry-connrefused --retry-delay 1 "http://127.0.0.1:$port/About.aspx"
    "$@"
fi
