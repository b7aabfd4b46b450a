#!/usr/bin/env bash
# Starts what the program needs on this machine, when it is not already running:
# PostgreSQL with the database (created from src/BaseDatos/Remota.sql the first time) and the
# stand-in server of stubs/Servidor (data API, AFIP, vendor service and dollar rate) and the
# ticket printer's CUPS-PDF queue.
# Usage: servicios.sh DATABASE PORT [nueva]   ("nueva" drops the database first, for a fresh one)
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
base="${1:-lanrevan}"
puerto="${2:-5080}"

if ! pg_lsclusters -h | grep -q online; then
    cluster=$(pg_lsclusters -h | head -1 | awk '{print $1" "$2}')
    pg_ctlcluster $cluster start
fi
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt $*"; }
if [ "${3:-}" = nueva ]; then
    psql_pg "-c \"DROP DATABASE IF EXISTS $base\""
    # The AFIP stand-in's authorised receipts for that database (a fresh numbering).
    rm -f "$raiz/stubs/Servidor/bin/Debug/net10.0/Afip-$base.txt"
fi
if [ -z "$(psql_pg "-c \"SELECT 1 FROM pg_roles WHERE rolname = 'lanrevan'\"")" ]; then
    psql_pg "-c \"CREATE ROLE lanrevan LOGIN PASSWORD 'lanrevan'\""
fi
if [ -z "$(psql_pg "-c \"SELECT 1 FROM pg_database WHERE datname = '$base'\"")" ]; then
    psql_pg "-c \"CREATE DATABASE $base OWNER lanrevan\""
    PGPASSWORD=lanrevan psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U lanrevan -d "$base" -f "$raiz/src/BaseDatos/Remota.sql"
fi

bash "$raiz/scripts/impresora.sh"

if ! curl -s -o /dev/null -X POST "http://127.0.0.1:$puerto/api/db/test"; then
    dotnet build -v q -nologo "$raiz/stubs/Servidor" > /dev/null
    nohup dotnet "$raiz/stubs/Servidor/bin/Debug/net10.0/Servidor.dll" --LANREVAN_URL="http://127.0.0.1:$puerto" \
        --LANREVAN_PG="Host=127.0.0.1;Port=5432;Database=$base;Username=lanrevan;Password=lanrevan" \
        > "/tmp/lanrevan-servidor-$puerto.log" 2>&1 &
    for _ in $(seq 1 60); do
        curl -s -o /dev/null -X POST "http://127.0.0.1:$puerto/api/db/test" && break
        sleep 0.5
    done
fi
