#!/usr/bin/env bash
# Starts what the app needs from stubs/ (the backend stand-in), then the app on the iOS host
# stand-in's text screen: commands on standard input, pages on standard output.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build LORVINOR.sln -nologo -v q >&2
port=${BACKEND_PORT:-5080}
dotnet stubs/Backend/bin/Debug/net10.0/Backend.dll --urls "http://127.0.0.1:$port" >/dev/null 2>&1 &
backend=$!
trap 'kill $backend 2>/dev/null' EXIT
until (: > "/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done
LORVINOR_ApiServerBaseUri="http://127.0.0.1:$port/" dotnet 001_LORVINOR/bin/Debug/net10.0/LORVINOR.dll
