#!/bin/sh
# Builds everything and runs the tests under Mono, on a virtual display, with the stand-in programs on PATH.
set -e
cd "$(dirname "$0")"
dotnet build tests/QuaroFen.Tests.csproj -nologo -v q
PATH="$PWD/stubs/bin:$PATH" MONO_IOMAP=all xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" bin/QuaroFen.Tests.dll -noappdomain "$@"
