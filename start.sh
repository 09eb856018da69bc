#!/usr/bin/env bash
# Starts the program with the SQL Server Express stand-in (stubs/sqlexpress.py), which it stops again.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/SiemensDiag.csproj -nologo -v q
work=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$work"' EXIT
python3 stubs/sqlexpress.py > "$work/sql.log" 2>&1 &
for _ in $(seq 50); do grep -q ready "$work/sql.log" && break; sleep 0.2; done
echo 'WORKGROUP:historix:historix' > "$work/ntlm"
cd src/bin/Debug/net48
MONO_IOMAP=all LANG=cs_CZ.UTF-8 NTLM_USER_FILE="$work/ntlm" mono SiemensDiag.exe
