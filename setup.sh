#!/bin/bash
# Installs what the build, tests and program need that this machine lacks. Idempotent.
set -e
cd "$(dirname "$0")"
need=""
for pkg in mono-complete xvfb unixodbc odbc-mariadb mariadb-server mariadb-client; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need="$need $pkg"
done
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
# the tool's store: MariaDB on localhost, its schema and one sample project
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql < ComPirate/compirate.sql
