#!/usr/bin/env bash
# Builds the program and its tests, starts the controller's stand-in, and runs every test under Mono
# and Xvfb. Installs the Debian packages it needs when they are missing (as root).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
need="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth socat gcc"
missing=$(for p in $need; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
dotnet build "$root/tests/CALDAVIA.Tests" -v q
port=$("$root/stubs/standin.sh" start)
trap '"$root/stubs/standin.sh" stop' EXIT
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner=$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
log=$(mktemp)
status=0
CALDAVIA_PORT=$port LD_PRELOAD=$root/stubs/ptyfix.so MONO_IOMAP=all \
    xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono "$runner" "$root/tests/CALDAVIA.Tests/bin/Debug/net48/CALDAVIA.Tests.dll" -noshadow -parallel none "$@" 2>&1 \
    | tee "$log" || status=$?
# the runner's summary as one plain line
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    while read -r total errors failed skipped; do
        echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
    done
rm -f "$log"
exit $status
