#!/usr/bin/env bash
# Creates the local database Datos.db from src/BaseDatos/Local.sql in the given folder when it
# is missing.
# Usage: local.sh FOLDER
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
if [ ! -f "$1/Datos.db" ]; then
    sqlite3 "$1/Datos.db" < "$raiz/src/BaseDatos/Local.sql"
fi
