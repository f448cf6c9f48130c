#!/usr/bin/env bash
# Starts the program here with its stand-ins: builds it, runs the phone service's REST stand-in on 127.0.0.1 for
# one account, points the program at it (CENTREX_API_URL), sets the phone control stand-in's line port
# (LGU_STANDIN_PORT) and opens the main window, under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
API_PORT=${API_PORT:-18080}
export LGU_STANDIN_PORT=${LGU_STANDIN_PORT:-18081}
TEL_ID=${TEL_ID:-07012345678}
TEL_PASSWORD=${TEL_PASSWORD:-secret}

dotnet build src/BreadDesktop.csproj -nologo -v q
dotnet build stubs/CentrexApiStandIn/CentrexApiStandIn.csproj -nologo -v q

mono stubs/CentrexApiStandIn/bin/Debug/net48/CentrexApiStandIn.exe "$API_PORT" "$TEL_ID" "$TEL_PASSWORD" &
api=$!
trap 'kill $api' EXIT
export CENTREX_API_URL=http://127.0.0.1:$API_PORT

if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/BreadDesktop.exe "$@"
else
    xvfb-run -a -s "-screen 0 1600x1000x24" mono src/bin/Debug/net48/BreadDesktop.exe "$@"
fi
