#!/bin/bash
# Builds the whole solution and runs all tests (xunit console runner under Mono, in a virtual X display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build SyraLin.sln -c Debug -nologo -v q
timeout 900 xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/SyraLin.Tests/bin/Debug/net48/SyraLin.Tests.dll -parallel none -verbose
