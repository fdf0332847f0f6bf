#!/bin/bash
# Setup, build, then the program under Mono from its output folder. It needs a display (Xvfb works:
# xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build ComPirateToolClient/ComPirateToolClient.csproj -nologo -v q
cd ComPirateToolClient/bin/Debug/net48
MONO_IOMAP=all exec mono ComPirateToolClient.exe
