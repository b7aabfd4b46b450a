#!/usr/bin/env bash
# Builds and runs the tests on a fresh database (lanrevan_pruebas) and a stand-in server of
# their own on port 5081.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
pkill -f "Servidor.dll --LANREVAN_URL=http://127.0.0.1:5081" && sleep 1 || true
su postgres -c "psql -qAt -c 'DROP DATABASE IF EXISTS lanrevan_pruebas'" 2>/dev/null || true
bash "$raiz/scripts/servicios.sh" lanrevan_pruebas 5081
dotnet build -v q -nologo "$raiz/tests" > /dev/null
salida="$raiz/tests/bin/Debug/net48"
rm -f "$salida/Datos.db"
bash "$raiz/scripts/local.sh" "$salida"
export LANG=es_AR.UTF-8 MONO_IOMAP=all
cd "$salida"
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Lanrevan.Tests.dll -noshadow -noappdomain "$@"
