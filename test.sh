#!/usr/bin/env bash
# Builds every part into bin/ and runs the tests under Mono (inside Xvfb).
set -e
cd "$(dirname "$0")"
dotnet build Alvobex.slnx -v q -nologo
export MONO_IOMAP=all
timeout 2400 xvfb-run -a -s "-screen 0 1400x900x24" mono bin/xunit.console.exe bin/Alvobex.Tests.dll -noappdomain -parallel none
