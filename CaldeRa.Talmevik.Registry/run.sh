#!/usr/bin/env bash
# Builds the registry web app and serves it with Mono's FastCGI server behind nginx.
#   ./run.sh         build, start, wait until it answers, print the address
#   ./run.sh stop    stop the servers started by ./run.sh
#   ./run.sh status  show whether they run
# Environment: PORT (default 8080), FASTCGI_PORT (default 9000), NO_BUILD=1 to skip the build,
# RUN_DIR (default <repo>/.run/registry) for the nginx config, pid files and logs.
# After rebuilding the project while it runs (dotnet build/test rewrite bin/), use './run.sh restart':
# Mono recycles the application on the bin change and its views then fail to compile (CS0006).
set -euo pipefail

APP_ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
REPO_ROOT="$(cd "$APP_ROOT/.." && pwd)"
PORT="${PORT:-8080}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"
RUN_DIR="${RUN_DIR:-$REPO_ROOT/.run/registry}"
FASTCGI_PID="$RUN_DIR/fastcgi.pid"
NGINX_PID="$RUN_DIR/nginx.pid"

is_running() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

stop() {
    for pidfile in "$NGINX_PID" "$FASTCGI_PID"; do
        if is_running "$pidfile"; then
            kill "$(cat "$pidfile")" 2>/dev/null || true
            for _ in $(seq 1 20); do is_running "$pidfile" || break; sleep 0.25; done
            is_running "$pidfile" && kill -9 "$(cat "$pidfile")" 2>/dev/null || true
        fi
        rm -f "$pidfile"
    done
    echo "Registry stopped."
}

status() {
    is_running "$FASTCGI_PID" && echo "fastcgi-mono-server4: running (pid $(cat "$FASTCGI_PID"))" || echo "fastcgi-mono-server4: stopped"
    is_running "$NGINX_PID" && echo "nginx: running (pid $(cat "$NGINX_PID")), http://127.0.0.1:$PORT/" || echo "nginx: stopped"
}

start() {
    for tool in mono fastcgi-mono-server4 nginx curl; do
        command -v "$tool" >/dev/null || { echo "Missing $tool (apt-get install -y mono-complete libmono-microsoft-web-infrastructure1.0-cil mono-fastcgi-server4 nginx-light curl)" >&2; exit 1; }
    done
    if is_running "$FASTCGI_PID" || is_running "$NGINX_PID"; then
        echo "Already running; use '$0 stop' first." >&2; status; exit 1
    fi

    if [ "${NO_BUILD:-0}" != "1" ]; then
        echo "Building..."
        dotnet build "$APP_ROOT/CaldeRa.Talmevik.Registry.csproj" -nologo -v q
    fi

    mkdir -p "$RUN_DIR/nginx-temp"
    cat > "$RUN_DIR/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $RUN_DIR/nginx-master.pid;
error_log $RUN_DIR/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $RUN_DIR/nginx-access.log;
    client_body_temp_path $RUN_DIR/nginx-temp/body;
    fastcgi_temp_path $RUN_DIR/nginx-temp/fastcgi;
    proxy_temp_path $RUN_DIR/nginx-temp/proxy;
    uwsgi_temp_path $RUN_DIR/nginx-temp/uwsgi;
    scgi_temp_path $RUN_DIR/nginx-temp/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $APP_ROOT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF

    echo "Starting fastcgi-mono-server4 on 127.0.0.1:$FASTCGI_PORT..."
    # Each instance compiles its views into its own temporary folder.
    mkdir -p "$RUN_DIR/tmp"
    TMPDIR="$RUN_DIR/tmp" nohup fastcgi-mono-server4 "/applications=/:$APP_ROOT" "/socket=tcp:127.0.0.1:$FASTCGI_PORT" \
        > "$RUN_DIR/fastcgi.log" 2>&1 &
    echo $! > "$FASTCGI_PID"

    echo "Starting nginx on 127.0.0.1:$PORT..."
    nohup nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR" > "$RUN_DIR/nginx.out" 2>&1 &
    echo $! > "$NGINX_PID"

    # The first request starts the application and compiles the views: allow some time.
    for _ in $(seq 1 120); do
        code="$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/" || true)"
        if [ "$code" = "200" ] || [ "$code" = "302" ]; then
            echo "Registry is up: http://127.0.0.1:$PORT/  (stop with: $0 stop)"
            return 0
        fi
        if ! is_running "$FASTCGI_PID" || ! is_running "$NGINX_PID"; then break; fi
        sleep 1
    done
    echo "The registry did not answer (last HTTP status: ${code:-none}). Logs: $RUN_DIR" >&2
    tail -n 20 "$RUN_DIR/fastcgi.log" "$RUN_DIR/nginx-error.log" >&2 2>/dev/null || true
    stop
    exit 1
}

case "${1:-start}" in
    start) start ;;
    stop) stop ;;
    status) status ;;
    restart) stop; start ;;
    *) echo "Usage: $0 [start|stop|status|restart]" >&2; exit 2 ;;
esac
