#!/usr/bin/env bash
# Builds the tests and runs them under Mono with xunit.runner.console; the last line is "N passed, N failed".
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/Program.Tests/Program.Tests.csproj -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/results; mkdir -p "$out"
export MONO_IOMAP=all
rc=0
xvfb-run -a mono "$runner" tests/Program.Tests/bin/Debug/Program.Tests.dll -noshadow -nologo -xml "$out/results.xml" || rc=$?
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
total, failed = int(a.get('total')), int(a.get('failed')) + int(a.get('errors', 0))
print(f"{int(a.get('passed'))} passed, {failed} failed")
PY
exit $rc
