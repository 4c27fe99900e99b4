#!/bin/sh
# Starts the site at http://127.0.0.1:8080/: builds it if needed, creates the database from
# src/schema.sql if absent, then runs the FastCGI server and nginx until stopped (Ctrl-C).
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
[ -f src/App_Data/quiz.db ] || { mkdir -p src/App_Data; sqlite3 src/App_Data/quiz.db < src/schema.sql; }
RUN=${TMPDIR:-/tmp}/online_quiz_nginx
mkdir -p "$RUN"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        root $PWD/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9000;
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 & FCGI=$!
nginx -p "$RUN" -e stderr -c "$RUN/nginx.conf" -g 'daemon off;' & NGINX=$!
trap 'kill $FCGI $NGINX' INT TERM
wait
