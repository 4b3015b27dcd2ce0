#!/bin/bash
set -e
cd "$(dirname "$0")/src"
dotnet build
P=$(python3 -c 'import socket;s=socket.socket();s.bind(("",0));print(s.getsockname()[1])')
up() { (: <>/dev/tcp/127.0.0.1/$P) 2>/dev/null; }
Smev__Port=$P timeout 20 dotnet bin/Debug/net10.0/SMEVService.dll & S=$!
trap 'kill $S 2>/dev/null || true' EXIT
for i in $(seq 20); do up && break; sleep 1; done
up
kill -TERM $S
wait $S
! up
