#!/usr/bin/env bash
# Starts the program from its login, with the stand-ins it needs from stubs/.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
bash "$raiz/scripts/servicios.sh" lanrevan 5080
dotnet build -v q -nologo "$raiz/src" > /dev/null
salida="$raiz/src/bin/Debug/net48"
bash "$raiz/scripts/local.sh" "$salida"
bash "$raiz/scripts/certificado.sh" "$salida"
cd "$salida"
export LANG=es_AR.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono Lanrevan.exe
else
    exec xvfb-run -a mono Lanrevan.exe
fi
