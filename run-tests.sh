#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono inside a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build AsDim.sln -c Release -nodeReuse:false
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
MONO_IOMAP=all timeout 1800 xvfb-run -a mono "$runner" tests/bin/Release/net48/AsDim.Tests.dll -parallel none -noshadow
