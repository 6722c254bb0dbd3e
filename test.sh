#!/usr/bin/env bash
# Builds the five libraries, the stand-ins of stubs/ and the tests, then runs the tests under Mono
# (and Xvfb, for Windows Forms) with stubs/bin/libole32.so standing in for the COM runtime.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
cc -shared -fPIC -o stubs/bin/libole32.so stubs/ole32.c
dotnet build tests/Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" xvfb-run -a \
  mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noappdomain -parallel none
