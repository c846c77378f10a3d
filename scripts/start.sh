#!/usr/bin/env bash
# Starts ElreLix: PostgreSQL and the NagaWS1 stand-in if they are not running, then the program
# under Mono from its output folder (where Server.dat and C:/GarriRoAccount/Reports/ are).
# Uses the current DISPLAY (a desktop, or Xvfb: DISPLAY=:99).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
"$root/scripts/start-db.sh"
"$root/scripts/start-server.sh"
out="$root/ElreLix/bin/Debug/net48"
[ -f "$out/ElreLix.exe" ] || dotnet build -nologo -v q "$root/ElreLix/ElreLix.csproj"
cd "$out"
MONO_IOMAP=all exec mono ElreLix.exe
