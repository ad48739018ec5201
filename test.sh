#!/bin/bash
# Builds the whole solution and runs all tests (xunit console runner under Mono, in a virtual X display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build SyraLin.sln -c Debug -nologo -v q
# The runner can hang while it unloads the test domain after the last test: stop it, by its PID, 60 s after "Finished:".
log=$(mktemp); trap 'rm -f "$log"' EXIT
timeout 900 xvfb-run -a bash -c 'mono "$0" "$1" -parallel none -verbose > >(tee "$2") 2>&1 & pid=$!
  until grep -q "^  Finished: " "$2" || ! kill -0 $pid 2>/dev/null; do sleep 1; done
  for i in $(seq 60); do kill -0 $pid 2>/dev/null || break; sleep 1; done
  kill -9 $pid 2>/dev/null; wait $pid' "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/SyraLin.Tests/bin/Debug/net48/SyraLin.Tests.dll "$log"
