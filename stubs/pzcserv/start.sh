#!/bin/bash
# Starts the pzcserv stand-in (pzcserv.py) in the background unless something already answers
# on 127.0.0.1:${PZCSERV_PORT:-8443}; makes the certificate first (setup-cert.sh) when missing.
# Log: the state folder (dirname of PZCSERV_STATE, default ~/.pzcserv)/pzcserv.log.
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PORT="${PZCSERV_PORT:-8443}"
CERTS="${PZCSERV_CERTS:-/var/lib/pzcserv/certs}"
STATE="${PZCSERV_STATE:-$HOME/.pzcserv/state.json}"
LOG="$(dirname "$STATE")/pzcserv.log"
URL="https://localhost:$PORT/pzcserv4/pzcserv.asmx/Test?text=start"

answers() { curl -s --max-time 3 "$URL" 2>/dev/null | grep -q '>true<'; }

if answers; then echo "pzcserv already answers on port $PORT"; exit 0; fi

if [ ! -s "${PZCSERV_CERT:-$CERTS/server.crt}" ] || [ ! -s "${PZCSERV_KEY:-$CERTS/server.key}" ]; then
    if [ "$(id -u)" = 0 ]; then bash "$HERE/setup-cert.sh"; else sudo -E bash "$HERE/setup-cert.sh"; fi
fi

mkdir -p "$(dirname "$STATE")"
nohup python3 "$HERE/pzcserv.py" >>"$LOG" 2>&1 </dev/null &
PID=$!
for _ in $(seq 1 40); do
    if answers; then echo "pzcserv started (pid $PID, log $LOG)"; exit 0; fi
    if ! kill -0 "$PID" 2>/dev/null; then break; fi
    sleep 0.25
done
echo "pzcserv did not answer on port $PORT; see $LOG" >&2
tail -n 20 "$LOG" >&2 || true
exit 1
