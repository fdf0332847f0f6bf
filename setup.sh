#!/bin/bash
# Installs what the build, tests and program need that this machine lacks. Idempotent.
set -e
cd "$(dirname "$0")"
need=""
for pkg in mono-complete xvfb; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
