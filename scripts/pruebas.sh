#!/usr/bin/env bash
# Builds and runs the tests on a fresh database (lanrevan_pruebas) and a stand-in server of
# their own on port 5081 (LANREVAN_PUERTO sets another port, with a database of its own).
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
puerto="${LANREVAN_PUERTO:-5081}"
base="lanrevan_pruebas${LANREVAN_PUERTO:+_$puerto}"
pkill -f "Servidor.dll --LANREVAN_URL=http://127.0.0.1:$puerto" && sleep 1 || true
bash "$raiz/scripts/servicios.sh" "$base" "$puerto" nueva
dotnet build -v q -nologo "$raiz/tests" > /dev/null
salida="$raiz/tests/bin/Debug/net48"
sed -i "s#127.0.0.1:[0-9]*/#127.0.0.1:$puerto/#" "$salida/Configuracion.xml"
rm -f "$salida/Datos.db"
bash "$raiz/scripts/local.sh" "$salida"
bash "$raiz/scripts/certificado.sh" "$salida"
export LANG=es_AR.UTF-8 MONO_IOMAP=all
cd "$salida"
codigo=0
xvfb-run -a -s "-screen 0 1280x1024x24" timeout -k 10 300 mono --debug xunit.console.exe Lanrevan.Tests.dll -noshadow -noappdomain "$@" || codigo=$?
# Mono itself may die of a native crash (seen: a double free in libgdiplus' GdipDeleteFont when Mono's finalizer
# frees a font) and then hang while reporting it; such a run, ended by a signal or by the timeout, is run once more
# from the start.
if [ $codigo -ge 124 ] && [ -z "${LANREVAN_REPETIDA:-}" ]; then
    echo "The test runner ended with code $codigo (a crash of Mono or a hang, not a failed test); running the tests once more."
    LANREVAN_REPETIDA=1 exec bash "$raiz/scripts/pruebas.sh" "$@"
fi
exit $codigo
