#!/bin/bash
# Setup, build, then every test under Mono and Xvfb.
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build ComPirate.sln -nologo -v q
MONO_IOMAP=all xvfb-run -a dotnet test ComPirate.sln --no-build -nologo
