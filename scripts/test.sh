#!/usr/bin/env bash
# Installs what is missing, starts the services, builds and runs all tests (see README.md).
source "$(dirname "$0")/services.sh"
here=$(cd "$(dirname "$0")/.." && pwd)
export MONO_IOMAP=all PATH="$here/stubs/shell:$PATH"
dotnet build -nologo -v q "$here/tests/dummyReader.Tests" || exit 1
out=$(mktemp)
xvfb-run -a -s "-screen 0 1024x768x24" dotnet test --no-build -nologo "$here/tests/dummyReader.Tests" "$@" 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
line=$(grep -E '(Passed|Failed)!' "$out" | tail -1)
passed=$(echo "$line" | sed -nE 's/.*Passed: *([0-9]+).*/\1/p')
failed=$(echo "$line" | sed -nE 's/.*Failed: *([0-9]+).*/\1/p')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$status" = 0 ] && [ -n "$line" ]
