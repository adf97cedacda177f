#!/usr/bin/env bash
# Installs what the program, its stand-ins and its tests need (Debian, as root), makes the online
# service stand-in's certificate trusted, and prepares the membership database host.
set -euo pipefail
cd "$(dirname "$0")/.."
need=()
for p in mono-complete xvfb sqlite3 unixodbc odbc-postgresql postgresql openssl ca-certificates curl; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
bash stubs/pzcserv/setup-cert.sh >/dev/null
bash stubs/membership-db/setup.sh
