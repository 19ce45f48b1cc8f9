#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL (with the schema), the SMTP sink, builds, and serves web/
# with fastcgi-mono-server4 behind nginx on 127.0.0.1:8080. It can be run again: it restarts the site.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
run=$root/.run
mkdir -p "$run/tmp" "$run/mail/new" "$run/mail/cur" "$run/mail/tmp"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v nginx >/dev/null || need+=(nginx-light)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
/usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null || need+=(python3-aiosmtpd)
if [ ${#need[@]} -gt 0 ]; then
   apt-get update -q
   DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi

# PostgreSQL, the role and the database, the schema.
[ -n "$(pg_lsclusters -h)" ] || pg_createcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main
cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1 " " $2}')
# A server that is still starting or stopping (as on a machine just booted) is waited for, then started again.
for i in $(seq 60); do
   pg_isready -q && break
   pg_ctlcluster $cluster start >/dev/null || true
   sleep 1
done
sql() { su postgres -c "psql -v ON_ERROR_STOP=1 -tAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname='sobreee'")" = 1 ] || sql "CREATE ROLE sobreee LOGIN PASSWORD 'sobreee'"
[ "$(sql "SELECT 1 FROM pg_database WHERE datname='sobreee'")" = 1 ] || sql "CREATE DATABASE sobreee OWNER sobreee"
PGPASSWORD=sobreee PGOPTIONS='--client-min-messages=warning' psql -h localhost -U sobreee -d sobreee -q -v ON_ERROR_STOP=1 -f "$root/db/schema.sql"

# The SMTP sink: each message lands as a file in .run/mail/new.
pkill -f "aiosmtpd -n -l 127.0.0.1:2525" || true
nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$run/mail" >"$run/smtp.log" 2>&1 &

dotnet build "$root/src" -nologo -v q

# The site: fastcgi-mono-server4 behind nginx.
pkill -f fastcgi-mono-server4 || true
pkill -f '\.run/nginx\.conf' || true
sleep 1
nohup fastcgi-mono-server4 /applications=/:"$root/web" /socket=tcp:127.0.0.1:9000 >"$run/fastcgi.log" 2>&1 &
cat >"$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
   access_log off;
   client_body_temp_path $run/tmp/body;
   fastcgi_temp_path $run/tmp/fastcgi;
   proxy_temp_path $run/tmp/proxy;
   uwsgi_temp_path $run/tmp/uwsgi;
   scgi_temp_path $run/tmp/scgi;
   server {
      listen 127.0.0.1:8080;
      root $root/web;
      location / {
         include /etc/nginx/fastcgi_params;
         fastcgi_param PATH_INFO "";
         fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
         fastcgi_pass 127.0.0.1:9000;
      }
   }
}
CONF
nginx -c "$run/nginx.conf"
for i in $(seq 120); do
   curl -sf -o /dev/null http://127.0.0.1:8080/wwsobreee.aspx && { echo "site up: http://127.0.0.1:8080/wwsobreee.aspx"; exit 0; }
   sleep 1
done
echo "the site did not answer; see $run/fastcgi.log" >&2
exit 1
