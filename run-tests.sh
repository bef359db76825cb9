#!/usr/bin/env bash
# Builds everything (program, stand-ins, tests) and runs the tests under Mono and Xvfb.
# Last line: "N passed, N failed"; exits non-zero on a failure, a crash or no test run.
set -u
cd "$(dirname "$0")"
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
NUPKG="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
dotnet build TORDERIO.sln -c Release -nologo -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
XUNIT="$NUPKG/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
RES="$(mktemp -d)/results.xml"
xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono --debug "$XUNIT" tests/TORDERIO.Tests/bin/Release/net48/TORDERIO.Tests.dll -nocolor -noshadow -parallel none -xml "$RES" "$@"
rc=$?
sum() { grep -o '<assembly [^>]*' "$RES" 2>/dev/null | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]\+' | awk '{s+=$1} END {print s+0}'; }
passed=$(sum passed); failed=$(( $(sum failed) + $(sum errors) ))
if [ "$rc" -ne 0 ] && [ "$failed" -eq 0 ]; then failed=1; fi
if [ "$passed" -eq 0 ] && [ "$failed" -eq 0 ]; then failed=1; fi
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
