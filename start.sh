#!/usr/bin/env bash
# Starts the web application on 127.0.0.1: the database (db/db.sh), a build of the web project,
# fastcgi-mono-server4 with the web root GalviRio.WebAPI, and nginx in front of it.
# PORT sets the port (default 8080), FCGI_PORT the FastCGI port behind nginx (default PORT+1).
# Ctrl-C stops what this script started. Logs, nginx files and relative settings folders
# (AdjRltFileDir) are in .run/, the server's working folder.
set -euo pipefail
cd "$(dirname "$0")"
ROOT="$(pwd)"
WEB="$ROOT/GalviRio.WebAPI"
BIN="$WEB/bin"
RUN="$ROOT/.run"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-$((PORT + 1))}"
export MONO_IOMAP=all

mkdir -p "$RUN"
db_started=""
pids=()
stop() {
  trap - INT TERM EXIT
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
  wait 2>/dev/null || true
  if [ -n "$db_started" ]; then bash db/db.sh stop; fi
}
trap stop EXIT
trap 'exit 130' INT TERM

(exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null || db_started=1
bash db/db.sh start

dotnet build "$WEB/GalviRio.WebAPI.csproj" -nologo -v q

# Settings read beside the DLLs come with the projects' outputs.
for f in app.config MySql.cfg.xml MySqldyndata.cfg.xml; do
  [ -f "$BIN/$f" ] || { echo "missing $BIN/$f (build output)" >&2; exit 1; }
done
# Folder for adjustment reports: AdjRltFileDir of app.config, made here if missing; a relative
# path is taken from the server's working folder, .run/.
adj="$(sed -n 's/.*key="AdjRltFileDir"[^>]*value="\([^"]*\)".*/\1/p' "$BIN/app.config" | tr '\\' /)"
case "$adj" in /*) ;; *) adj="$RUN/$adj" ;; esac
mkdir -p "$adj"
[ -w "$adj" ] || { echo "AdjRltFileDir $adj is not writable" >&2; exit 1; }

mkdir -p "$RUN/tmp"
chmod 1777 "$RUN/tmp"
cat > "$RUN/nginx.conf" <<EOF
daemon off;
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  proxy_temp_path $RUN/tmp/proxy;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  uwsgi_temp_path $RUN/tmp/uwsgi;
  scgi_temp_path $RUN/tmp/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      fastcgi_read_timeout 600s;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
EOF

(cd "$RUN" && exec fastcgi-mono-server4 /applications=/:"$WEB" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
  /logfile="$RUN/fastcgi.log" /loglevels=Standard > "$RUN/fastcgi.out" 2>&1) &
pids+=($!)
nginx -e "$RUN/nginx-error.log" -p "$RUN" -c "$RUN/nginx.conf" &
pids+=($!)

echo "GalviRio.WebAPI: http://127.0.0.1:$PORT/  (Ctrl-C stops it; logs in $RUN)"
wait -n "${pids[@]}" || true
echo "a server stopped; see $RUN" >&2
exit 1
