#!/usr/bin/env bash
# bash serve.sh SITE PORT: builds src/SITE and serves it on 127.0.0.1:PORT until stopped.
set -e
dir=$(cd "$(dirname "$0")/src/$1" && pwd)
fcgi=127.0.0.1:$(($2 + 1000))
dotnet build "$dir" -nologo -v q
conf=$(mktemp)
cat > $conf <<CONF
daemon off;
pid $conf.pid;
error_log stderr;
events {}
http {
access_log off;
server {
listen 127.0.0.1:$2;
root $dir;
location / {
fastcgi_pass $fcgi;
fastcgi_index Default.aspx;
include /etc/nginx/fastcgi_params;
fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
}
}
}
CONF
fastcgi-mono-server4 /applications=/:"$dir" /socket=tcp:$fcgi &
mono=$!
nginx -c $conf &
trap 'kill $mono $!; rm $conf' EXIT
trap exit INT TERM
wait
