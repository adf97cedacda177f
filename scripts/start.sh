#!/usr/bin/env bash
# Starts Project Zip Code: builds it, creates the local database from src/ldsout26.sql when it is
# missing, starts the online service stand-in when it is not running, and runs the exe under Mono
# (on a virtual X display when there is no desktop).
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build src/ProjectZipCode.csproj -nologo -v q
db="${XDG_CONFIG_HOME:-$HOME/.config}/PZC/ldsout26.sdf"
if [ ! -f "$db" ]; then
    mkdir -p "$(dirname "$db")"
    sqlite3 "$db" < src/ldsout26.sql
fi
bash stubs/pzcserv/start.sh
if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    export DISPLAY=:99
fi
MONO_IOMAP=all exec mono src/bin/Debug/net48/ProjectZipCode.exe
