#!/usr/bin/env bash
# Starts and stops the controller's stand-in (it stands in for the controller, a device):
# builds the LD_PRELOAD library ptyfix.so, makes a pseudo-terminal pair with socat whose program end
# is linked as the first free /dev/ttyUSBn (so that SerialPort.GetPortNames sees it; needs root),
# and runs controller.py with the data file on the other end.
#   stubs/standin.sh start [DATAFILE]   prints the port name
#   stubs/standin.sh stop
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
run=${CALDAVIA_RUN:-/tmp/caldavia-standin}

case "${1:-}" in
start)
    data=$(realpath "${2:-$here/controller.txt}")
    mkdir -p "$run"
    [ "$here/ptyfix.so" -nt "$here/ptyfix.c" ] || gcc -shared -fPIC -O2 -o "$here/ptyfix.so" "$here/ptyfix.c" -ldl
    n=0
    while [ -e /dev/ttyUSB$n ] || [ -L /dev/ttyUSB$n ]; do n=$((n + 1)); done
    port=/dev/ttyUSB$n
    rm -f "$run/device"
    socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$run/device" >"$run/socat.log" 2>&1 &
    echo $! >"$run/socat.pid"
    for _ in $(seq 50); do [ -e "$run/device" ] && [ -e "$port" ] && break; sleep 0.1; done
    python3 "$here/controller.py" "$data" "$run/device" >"$run/controller.log" 2>&1 &
    echo $! >"$run/controller.pid"
    for _ in $(seq 50); do grep -qs ready "$run/controller.log" && break; sleep 0.1; done
    echo "$port"
    ;;
stop)
    for p in controller socat; do
        if [ -f "$run/$p.pid" ]; then kill "$(cat "$run/$p.pid")" 2>/dev/null || true; rm -f "$run/$p.pid"; fi
    done
    ;;
*)
    echo "usage: $0 start [DATAFILE] | stop" >&2
    exit 2
    ;;
esac
