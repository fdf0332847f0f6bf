#!/bin/bash
# Setup, build, then the program under Mono from its output folder. It needs a display (Xvfb works:
# xvfb-run -a ./start.sh).
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build 005_ComPirateToolClient/ComPirateToolClient.csproj -nologo -v q
cd 005_ComPirateToolClient/bin/Debug/net48
MONO_IOMAP=all exec mono ComPirateToolClient.exe
