#!/usr/bin/env bash
# Builds every project and runs the tests under Mono; ends with the plain "N passed, N failed" line.
set -euo pipefail
cd "$(dirname "$0")"
export LD_LIBRARY_PATH="$PWD/tests/Game.Tests/bin/Debug/net48${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
log=$(mktemp)
trap 'rm -f "$log"' EXIT
status=0
dotnet test Game.sln 2>&1 | tee "$log" || status=$?
summary=$(grep -E "(Passed|Failed)! +- +Failed: +[0-9]+, +Passed: +[0-9]+" "$log" | tail -1 || true)
if [ -n "$summary" ]; then
  failed=$(echo "$summary" | sed -E 's/.*Failed: +([0-9]+),.*/\1/')
  passed=$(echo "$summary" | sed -E 's/.*Passed: +([0-9]+),.*/\1/')
  echo "$passed passed, $failed failed"
fi
exit $status
