#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SampleInputsEx.Tests.csproj -v q -nologo
export MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/SampleInputsEx.Tests.dll -parallel none -noshadow "$@"
