#!/usr/bin/env bash
# MariaDB for the program and the tests: databases aqjc and aqjcdyndata on 127.0.0.1:3306.
#   db/db.sh start        starts MariaDB (data folder .run/mariadb/) when nothing answers on
#                         127.0.0.1:3306, then creates both databases, the user and the schema
#   db/db.sh line CODE    creates the per-line tables of aqjcdyndata for line CODE
#   db/db.sh stop         stops the MariaDB this script started (nothing else)
set -euo pipefail

ROOT=$(cd "$(dirname "$0")/.." && pwd)
DB=$ROOT/db
RUN=$ROOT/.run/mariadb
SOCK=$RUN/mysqld.sock
PIDFILE=$RUN/mysqld.pid

answers() { (exec 3<>/dev/tcp/127.0.0.1/3306) 2>/dev/null; }

# Client with rights to create databases and users: root over our own socket when this script
# started the server, else root over the system socket, else the program's user over TCP, which
# logs in only when the databases and the user exist already.
admin() {
    if [ -S "$SOCK" ]; then
        mariadb --no-defaults --socket="$SOCK" -uroot "$@"
    elif mariadb -uroot -e 'SELECT 1' >/dev/null 2>&1; then
        mariadb -uroot "$@"
    else
        mariadb --no-defaults -h127.0.0.1 -P3306 -uaqjc -paqjc "$@"
    fi
}

start_server() {
    mkdir -p "$RUN"
    if [ ! -d "$RUN/data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$RUN/data" --user=root \
            --auth-root-authentication-method=socket --skip-test-db >"$RUN/install.log" 2>&1
    fi
    setsid mariadbd --no-defaults --datadir="$RUN/data" --socket="$SOCK" --pid-file="$PIDFILE" \
        --port=3306 --bind-address=127.0.0.1 --lower-case-table-names=1 --user=root \
        --character-set-server=utf8 --collation-server=utf8_general_ci \
        --log-error="$RUN/error.log" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 1 60); do
        if mariadb-admin --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1; then
            echo "MariaDB started on 127.0.0.1:3306 (data $RUN/data)"
            return 0
        fi
        sleep 0.5
    done
    echo "MariaDB did not start; see $RUN/error.log" >&2
    exit 1
}

schema() {
    case "$(admin -N -e 'SELECT CURRENT_USER()')" in aqjc@*) ;; *) admin <"$DB/aqjc-databases.sql" ;; esac
    admin aqjc <"$DB/aqjc-tables.sql"
    admin aqjc <"$DB/aqjc-views.sql"
    admin aqjc <"$DB/aqjc-procedures.sql"
}

case "${1:-}" in
start)
    if ! answers; then
        start_server
    fi
    schema
    ;;
line)
    code=${2:?usage: db/db.sh line LINECODE}
    sed "s/@LINE@/$code/g" "$DB/aqjcdyndata-line.sql" | admin aqjcdyndata
    ;;
stop)
    if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then
        pid=$(cat "$PIDFILE")
        kill "$pid"
        while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
        echo "MariaDB stopped"
    fi
    ;;
*)
    echo "usage: db/db.sh start | line LINECODE | stop" >&2
    exit 2
    ;;
esac
