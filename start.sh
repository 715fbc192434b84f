#!/bin/bash
# ./start.sh [SITE] [PORT]: serves SITE (default src) at http://127.0.0.1:PORT/ (default 8080) until stopped.
# Mono's FastCGI server runs the site on 127.0.0.1:PORT+1; nginx, in the foreground, serves /Files/ itself and hands the rest on.
SITE=$(realpath "${1:-$(dirname "$0")/src}")
PORT=${2:-8080}
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
events {}
http {
    include /etc/nginx/mime.types;
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location /Files/ {}
        location / {
            include /etc/nginx/fastcgi.conf;
            fastcgi_pass 127.0.0.1:$((PORT + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:$((PORT + 1)) &
MONO=$!
nginx -p "$RUN" -e stderr -c "$RUN/nginx.conf" -g 'daemon off;' &
NGINX=$!
trap 'kill $MONO $NGINX 2> /dev/null; rm -rf "$RUN"' EXIT
wait -n
