#!/usr/bin/env bash
# Builds the program, the serial-line shim and the meter stand-in, starts the stand-in with two
# meters on /dev/ttyUSB0 and then the program against it, in the working directory run/.
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl
dotnet build stubs/MeterStandIn -c Release -nologo -v q
dotnet build src/MBUS_Param.csproj -nologo -v q
mkdir -p run
dotnet stubs/MeterStandIn/bin/Release/net10.0/MeterStandIn.dll /dev/ttyUSB0 > run/meters.log &
meters=$!
trap 'kill $meters' EXIT
until grep -q READY run/meters.log; do kill -0 $meters; sleep 0.2; done
cd run
# The port to choose in Options is /dev/ttyUSB0; a first start is given it.
[ -f param.dav ] || printf '/dev/ttyUSB0\n3\n1\n0\n3\n\n' > param.dav
MONO_IOMAP=all LD_PRELOAD="$PWD/../stubs/serialshim.so" mono ../src/bin/Debug/net48/MBUS_Param.exe
