#!/usr/bin/env bash
# Builds CustomerService and serves it at http://127.0.0.1:8085/ under fastcgi-mono-server4 behind
# nginx, with configuration files and run folders of its own under .run/ (nothing is written to /etc).
#   ./run.sh        start everything and serve until Ctrl-C
#   ./run.sh test   start everything, run the tests, stop
# Everything it started is stopped when it exits.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
WEB_PORT=8085
FCGI_PORT=9085
DB_PORT=3307
MAPS_PORT=8086
SMTP_PORT=2525
PIDS=()

stop() {
    for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
    wait 2>/dev/null || true
}
trap stop EXIT

wait_port() {
    for _ in $(seq 1 120); do
        (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.5
    done
    echo "nothing answers on port $1" >&2
    return 1
}

# Builds the web application, the stand-ins (the SQL Server one lands beside CustomerService.dll in
# src/bin/), the workflow-path mapper with its example, and the tests.
build() {
    dotnet build CustomerService.slnx -nologo -v q
}

# MariaDB on 127.0.0.1:$DB_PORT from a data folder of its own; each start loads the schema and sample rows anew.
start_db() {
    local data=$RUN/db/data sock=$RUN/db/mysqld.sock
    mkdir -p "$RUN/db"
    if [ ! -d "$data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" --auth-root-authentication-method=socket > "$RUN/db/install.log" 2>&1
    fi
    mariadbd --no-defaults --datadir="$data" --socket="$sock" --port=$DB_PORT --bind-address=127.0.0.1 \
        --user="$(id -un)" --pid-file="$RUN/db/mysqld.pid" --log-error="$RUN/db/error.log" &
    PIDS+=($!)
    wait_port $DB_PORT
    local sql="mariadb --no-defaults --socket=$sock -uroot"
    for db in OnlineTaxiQuickBooking OnlineVehicle; do
        $sql -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db;
            CREATE USER IF NOT EXISTS 'customerservice'@'127.0.0.1' IDENTIFIED BY 'customerservice';
            GRANT ALL ON $db.* TO 'customerservice'@'127.0.0.1';"
        cat db/common.sql db/common-sample.sql "db/$db.sql" "db/$db-sample.sql" | $sql "$db"
    done
}

# The maps stand-in, which Web.config names as the HTTP proxy.
start_maps() {
    python3 stubs/maps/maps_standin.py $MAPS_PORT &
    PIDS+=($!)
    wait_port $MAPS_PORT
}

# The SMTP sink that the sample e-mail settings point at: each message lands in .run/mail/new/, emptied
# at each start.
start_smtp() {
    rm -rf "$RUN/mail"
    mkdir -p "$RUN/mail/cur" "$RUN/mail/new" "$RUN/mail/tmp"
    /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$SMTP_PORT -c aiosmtpd.handlers.Mailbox "$RUN/mail" &
    PIDS+=($!)
    wait_port $SMTP_PORT
}

start_web() {
    mkdir -p "$RUN/nginx" "$RUN/host"
    cat > "$RUN/nginx/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx/nginx.pid;
error_log $RUN/nginx/error.log;
events { }
http {
    access_log off;
    client_body_temp_path $RUN/nginx/body;
    proxy_temp_path $RUN/nginx/proxy;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    server {
        listen 127.0.0.1:$WEB_PORT;
        root $ROOT/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
    # The host's working folder is .run/host: PostImage leaves file.bmp there. A REST call that Mono's WCF
    # cannot answer ends the host, so it is started again whenever it exits, as IIS does with its worker.
    (cd "$RUN/host"; trap 'kill $host 2>/dev/null; wait; exit' TERM
     while :; do fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:$FCGI_PORT /printlog=false & host=$!; wait $host || sleep 1; done) > "$RUN/host/fastcgi.log" 2>&1 &
    PIDS+=($!)
    nginx -p "$RUN/nginx" -c "$RUN/nginx/nginx.conf" -g 'daemon off;' &
    PIDS+=($!)
    wait_port $FCGI_PORT
    wait_port $WEB_PORT
}

build
start_db
start_maps
start_smtp
start_web
if [ "${1:-}" = test ]; then
    export CUSTOMERSERVICE_HOST_DIR="$RUN/host" CUSTOMERSERVICE_MAILDIR="$RUN/mail"
    dotnet test tests/CustomerService.Tests.csproj -nologo --no-build
else
    echo "CustomerService is at http://127.0.0.1:$WEB_PORT/ (Ctrl-C stops it)"
    wait
fi
