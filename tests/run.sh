#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb with the SQL Server
# Express stand-in on a fresh database. Stops what it started.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SiemensDiag.Tests.csproj -nologo -v q
work=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait 2>/dev/null; rm -rf "$work"' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb -displayfd 3 -screen 0 1280x1024x24 -nolisten tcp 3>"$work/display" 2>/dev/null &
  for _ in $(seq 50); do [ -s "$work/display" ] && break; sleep 0.2; done
  export DISPLAY=":$(cat "$work/display")"
fi
python3 stubs/sqlexpress.py > "$work/sql.log" 2>&1 &
for _ in $(seq 50); do grep -q ready "$work/sql.log" && break; sleep 0.2; done
echo 'WORKGROUP:historix:historix' > "$work/ntlm"
export MONO_IOMAP=all LANG=cs_CZ.UTF-8 NTLM_USER_FILE="$work/ntlm" XDG_CONFIG_HOME="$work" TMPDIR="$work"
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/bin/Debug/net48/SiemensDiag.Tests.dll -parallel none -noshadow "$@"
