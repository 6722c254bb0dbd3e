#!/usr/bin/env bash
# Builds and runs the example (examples/Program.cs) under Mono against the stand-ins of stubs/.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
cc -shared -fPIC -o stubs/bin/libole32.so stubs/ole32.c
dotnet build examples/Example.csproj -nologo -v q >/dev/null
LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" mono examples/bin/Debug/net48/Example.exe
