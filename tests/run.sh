#!/bin/bash
# The README's test command: builds the program and its tests into out/ and runs the tests there under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/MenuConnect.Tests.csproj -o out -nologo -v q
export MONO_IOMAP=all
cd out && timeout 2400 xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" MenuConnect.Tests.dll -noappdomain "$@"
