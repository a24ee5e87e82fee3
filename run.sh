#!/usr/bin/env bash
# Starts the Wellenor app on the device program, with the page server for the magazine's pages
# and http_proxy pointing the app's page URLs at it. Usage: ./run.sh [--phone]
# The device program then reads its commands from standard input (see the README).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -v q -nologo Wellenor.sln >/dev/null
coproc SERVER { exec mono stubs/PageServer/bin/PageServer/Debug/net48/PageServer.exe 0; }
trap 'kill $SERVER_PID 2>/dev/null' EXIT
read -r port <&"${SERVER[0]}"
http_proxy="http://127.0.0.1:$port" mono stubs/Device/bin/Device/Debug/net48/Device.exe \
	TaltaDex/bin/Wellenor.Droid/Debug/net48/Wellenor.Droid.dll "$@"
