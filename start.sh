#!/bin/bash
# Starts SK0504: installs what is missing, starts and loads the database, builds and runs the screen
set -euo pipefail
cd "$(dirname "$0")"
bash install.sh mono-devel xvfb postgresql fonts-ipafont-gothic
bash db/load.sh
dotnet build src/SK0504.csproj -c Release
cd src/bin/Release/net48
export LANG=ja_JP.UTF-8
if [ -n "${DISPLAY:-}" ]; then exec mono SK0504.exe; else exec xvfb-run -a mono SK0504.exe; fi
