#!/usr/bin/env bash
# Builds and starts the NagaWS1 stand-in server (stubs/NagaWS1) on 127.0.0.1:8090 unless it
# already answers there. Its console goes to /tmp/nagaws1.log.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
if curl -s -o /dev/null --max-time 2 http://127.0.0.1:8090/NagaWS1/WService1.asmx; then exit 0; fi
dotnet build -v q -nologo "$root/stubs/NagaWS1/NagaWS1.csproj" >/dev/null
cd "$root/stubs/NagaWS1/bin/Debug/net48"
nohup mono NagaWS1.exe >/tmp/nagaws1.log 2>&1 &
for i in $(seq 1 50); do
  curl -s -o /dev/null --max-time 1 http://127.0.0.1:8090/NagaWS1/WService1.asmx && exit 0
  sleep 0.2
done
echo "NagaWS1 stand-in did not start; see /tmp/nagaws1.log" >&2; exit 1
