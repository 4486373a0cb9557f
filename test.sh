#!/usr/bin/env bash
# Builds every project and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
export LD_LIBRARY_PATH="$PWD/tests/Game.Tests/bin/Debug/net48${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet test Game.sln
