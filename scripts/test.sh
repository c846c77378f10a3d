#!/usr/bin/env bash
# Builds everything and runs the tests under Mono: starts Xvfb when there is no DISPLAY, and
# PostgreSQL and the NagaWS1 stand-in when they are not running.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
"$root/scripts/start-db.sh"
"$root/scripts/start-server.sh"
export MONO_IOMAP=all
cd "$root"
dotnet build -nologo -v q ElreLix.sln
dotnet test -nologo --no-build ElreLix.sln
