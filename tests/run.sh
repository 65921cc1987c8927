#!/usr/bin/env bash
# Builds the tests and runs them under Mono with xunit.runner.console; the last line is "N passed, N failed".
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/Program.Tests/Program.Tests.csproj -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/results; mkdir -p "$out"
export MONO_IOMAP=all
# System.Data.SQLite loads the native e_sqlite3 that SQLitePCLRaw copies to runtimes/<rid>/native
case "$(uname -m)" in aarch64|arm64) rid=linux-arm64 ;; armv7l|armv6l) rid=linux-arm ;; i?86) rid=linux-x86 ;; *) rid=linux-x64 ;; esac
export LD_LIBRARY_PATH="$PWD/tests/Program.Tests/bin/Debug/runtimes/$rid/native${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
rc=0
xvfb-run -a mono "$runner" tests/Program.Tests/bin/Debug/Program.Tests.dll -noshadow -nologo -xml "$out/results.xml" || rc=$?
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
total, failed = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0))
print(f"{int(a.get('passed'))} passed, {failed} failed")
PY
exit $rc
