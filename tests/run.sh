#!/bin/bash
# Builds the program and its tests, runs the tests under Mono (and Xvfb where there is no
# display), prints "N passed, N failed" last and exits non-zero when a test fails.
set -e
cd "$(dirname "$0")/.."
dotnet build examples/ExampleHost/ExampleHost.csproj -c Release -v q -nologo
dotnet build tests/Reader5.Tests.csproj -c Release -v q -nologo
out=tests/bin/Release/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
export XDG_CONFIG_HOME=$(mktemp -d)
wrap=""
[ -z "$DISPLAY" ] && wrap="xvfb-run -a"
set +e
$wrap mono "$runner" "$out/Reader5.Tests.dll" -noshadow -parallel none -xml /tmp/reader5-tests.xml | tee /tmp/reader5-tests.log
rc=${PIPESTATUS[0]}
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('/tmp/reader5-tests.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed'))} failed")
PY
exit $rc
