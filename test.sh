#!/usr/bin/env bash
# Builds the library and runs its tests against a throwaway PostgreSQL server on 127.0.0.1,
# loaded with db/schema.sql. Installs Debian's postgresql where it is missing.
set -u
cd "$(dirname "$0")"

pgbin() { ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1; }
PGBIN=$(pgbin)
if [ -z "$PGBIN" ] || [ ! -x "$PGBIN/initdb" ]; then
    apt-get update && apt-get install -y postgresql || exit 1
    PGBIN=$(pgbin)
fi

# initdb refuses root: run the server as the postgres user.
AS=()
DATA=$(mktemp -d)
if [ "$(id -u)" = 0 ]; then
    AS=(runuser -u postgres --)
    chown postgres "$DATA"
fi
PORT=55432
while (echo > /dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do PORT=$((PORT + 1)); done

stop() {
    "${AS[@]}" "$PGBIN/pg_ctl" -D "$DATA/db" -m fast stop > /dev/null 2>&1
    rm -rf "$DATA"
}
trap stop EXIT

"${AS[@]}" "$PGBIN/initdb" -D "$DATA/db" -U postgres -A trust > "$DATA/initdb.log" || { cat "$DATA/initdb.log"; exit 1; }
"${AS[@]}" "$PGBIN/pg_ctl" -D "$DATA/db" -l "$DATA/server.log" -w \
    -o "-h 127.0.0.1 -p $PORT -k $DATA" start > /dev/null || { cat "$DATA/server.log"; exit 1; }

"$PGBIN/createdb" -h 127.0.0.1 -p "$PORT" -U postgres garlarex || exit 1
"$PGBIN/psql" -q -h 127.0.0.1 -p "$PORT" -U postgres -d garlarex -v ON_ERROR_STOP=1 -f db/schema.sql || exit 1

export GARLAREX_DB="Host=127.0.0.1;Port=$PORT;Username=postgres;Database=garlarex"
dotnet test tests/GarlaRex.Tests
