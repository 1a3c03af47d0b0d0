#!/usr/bin/env bash
# Starts the WebApi stand-in on a loopback port, runs the example against it, and stops the stand-in.
# Usage: bash example/run.sh [user password post nip]; the defaults are a user, a post and a NIP of
# stubs/WebApiServer/data.json. PORT sets the port (5080).
set -eu
cd "$(dirname "$0")/.."
port=${PORT:-5080}
log=$(mktemp)
for project in stubs/WebApiServer example; do
  dotnet build "$project" -v q --nologo >"$log" || { cat "$log"; exit 1; }
done
dotnet stubs/WebApiServer/bin/Debug/net10.0/WebApiServer.dll "http://127.0.0.1:$port/" &
server=$!
trap 'kill $server' EXIT
for i in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  sleep 0.1
done
WebApi="http://127.0.0.1:$port/" dotnet example/bin/Debug/net10.0/Example.dll "${1:-dupont}" "${2:-secret}" "${3:-1}" "${4:-0001}"
