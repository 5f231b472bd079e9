#!/usr/bin/env bash
# Starts the program against the controller's stand-in (see standin.sh): builds what is missing,
# starts the stand-in with DATAFILE (default stubs/controller.txt), runs the program with the
# LD_PRELOAD library, under Xvfb when there is no display, and stops the stand-in when it closes.
#   stubs/start.sh [DATAFILE]
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
exe=$root/src/bin/Debug/net48/CALDAVIA.exe
[ -f "$exe" ] || dotnet build "$root/src" -v q
port=$("$root/stubs/standin.sh" start "${1:-$root/stubs/controller.txt}")
trap '"$root/stubs/standin.sh" stop' EXIT
echo "Порт контроллера: $port (в настройках связи: адрес 16)"
run=(env LD_PRELOAD="$root/stubs/ptyfix.so" MONO_IOMAP=all mono "$exe")
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"; fi
