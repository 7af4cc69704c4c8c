#!/usr/bin/env bash
# Compila y ejecuta las pruebas con Mono, bajo Xvfb y en la cultura es-CL.
# Termina con error si una prueba falla o si no se ejecutó ninguna.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build tests -v q -nologo
paquetes=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
consola="$paquetes/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
salida=$(mktemp)
trap 'rm -f "$salida"' EXIT

estado=0
LANG=es_CL.UTF-8 LC_ALL=es_CL.UTF-8 xvfb-run -a mono "$consola" tests/bin/Debug/net48/Obj_Compras.Tests.dll | tee "$salida" || estado=$?

resumen=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' "$salida" || true)
total=$(echo "$resumen" | sed -n 's/Total: \([0-9]*\).*/\1/p')
fallas=$(echo "$resumen" | sed -n 's/.*Errors: \([0-9]*\), Failed: \([0-9]*\)/\1 \2/p' | awk '{print $1 + $2}')
if [ -z "$total" ] || [ "$total" -eq 0 ]; then
    echo "No se ejecutó ninguna prueba"
    exit 1
fi
echo "$((total - fallas)) passed, $fallas failed"
exit "$estado"
