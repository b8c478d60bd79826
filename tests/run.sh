#!/usr/bin/env bash
# Builds the program, the serial-line shim and the meter stand-in, then runs every test under
# Xvfb with the shim loaded, and ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl || exit 1
dotnet build stubs/MeterStandIn -c Release -nologo -v q || exit 1
log=$(mktemp)
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/serialshim.so" xvfb-run -a -s "-screen 0 1280x1024x24" \
    dotnet test tests/MBUS_Param.Tests --logger "console;verbosity=normal" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
if grep -q "^Total tests:" "$log"; then
    passed=$(grep -E "^ +Passed: +[0-9]+$" "$log" | grep -oE "[0-9]+" || echo 0)
    failed=$(grep -E "^ +Failed: +[0-9]+$" "$log" | grep -oE "[0-9]+" || echo 0)
    echo "$passed passed, $failed failed"
fi
rm -f "$log"
exit "$rc"
