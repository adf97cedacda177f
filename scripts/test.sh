#!/usr/bin/env bash
# Builds Project Zip Code and runs its tests (xunit under Mono) with the stand-ins and a virtual X
# display started; ends with the line 'N passed, N failed'.
set -uo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh || exit 1
bash stubs/pzcserv/start.sh || exit 1
if [ -z "${DISPLAY:-}" ]; then
    for n in $(seq 90 99); do
        [ -e "/tmp/.X$n-lock" ] && continue
        Xvfb ":$n" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
        trap "kill $! 2>/dev/null" EXIT
        export DISPLAY=":$n"
        sleep 1
        break
    done
fi
export MONO_IOMAP=all
log=$(mktemp)
dotnet test tests/ProjectZipCode.Tests 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -E "(Passed|Failed)! +- +Failed:" "$log" | tail -1)
passed=$(sed -nE 's/.*Passed: +([0-9]+).*/\1/p' <<<"$summary")
failed=$(sed -nE 's/.*Failed: +([0-9]+),.*/\1/p' <<<"$summary")
echo "${passed:-0} passed, ${failed:-0} failed"
[ -n "$summary" ] || status=1
exit "$status"
