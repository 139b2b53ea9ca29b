#!/usr/bin/env bash
# Starts the site, runs the tests in tests/ against it, stops what was started.
# The last line is "P passed, F failed".
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=/tmp/galbenia-site
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1

trap '"$ROOT/scripts/stop.sh"' EXIT
"$ROOT/scripts/start.sh"
dotnet build "$ROOT/tests/Galbenia.SiteTests.csproj" -nologo -v q

packages=$(dotnet nuget locals global-packages -l | sed -n 's/^global-packages: *//p')
console=${packages:-$HOME/.nuget/packages/}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe
export GALBENIA_SITE_URL=http://127.0.0.1:8080/ GALBENIA_TRACE_LOG=$RUN/trace.log
rc=0
mono "$console" "$ROOT/tests/bin/Galbenia.SiteTests.dll" --noheader --inprocess --result=$RUN/TestResult.xml |
  tee $RUN/nunit.log || rc=$?

trap - EXIT
"$ROOT/scripts/stop.sh"
line=$(grep -o 'Test Count: [0-9]*, Passed: [0-9]*, Failed: [0-9]*' $RUN/nunit.log | tail -n 1) || true
if [ -z "$line" ]; then
  echo "test.sh: no 'Test Count' line from nunit3-console (exit code $rc)" >&2
  exit 1
fi
[ "$rc" = 0 ] || echo "test.sh: nunit3-console exited with $rc" >&2
passed=$(echo "$line" | sed 's/.*Passed: \([0-9]*\).*/\1/')
failed=$(echo "$line" | sed 's/.*Failed: \([0-9]*\).*/\1/')
echo "$passed passed, $failed failed"
[ "$rc" = 0 ] && [ "$failed" = 0 ]
