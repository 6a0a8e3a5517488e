#!/usr/bin/env bash
# Runs iscsiWatchdog under mono-service, which stands in for Windows' Service Control Manager
# (see README). "start" builds the SetServiceStatus stand-in (stubs/advapi32) and the service, then
# starts the service in the background with the stand-in on the library path; the states that it
# reports go to /tmp/iscsiWatchdog.status (or to ADVAPI32_STUB_LOG). "stop" stops it.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
lock=/tmp/iscsiWatchdog.lock

case "${1:-}" in
start)
    gcc -shared -fPIC -o "$root/stubs/advapi32/libadvapi32.so" "$root/stubs/advapi32/advapi32.c"
    dotnet build --nologo -v quiet "$root/004_iscsiWatchdog/iscsiWatchdog.csproj"
    cd "$root/004_iscsiWatchdog/bin/Debug/net48"
    LD_LIBRARY_PATH="$root/stubs/advapi32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" \
        ADVAPI32_STUB_LOG="${ADVAPI32_STUB_LOG:-/tmp/iscsiWatchdog.status}" \
        mono-service -l:"$lock" iscsiWatchdog.exe
    ;;
stop)
    kill "$(cat "$lock")"
    ;;
*)
    echo "Usage: $0 start|stop" >&2
    exit 2
    ;;
esac
