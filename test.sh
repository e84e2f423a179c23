#!/usr/bin/env bash
# Builds every part into bin/ and runs the tests under Mono (inside Xvfb).
set -e
cd "$(dirname "$0")"
# The tests start from the empty database the build makes from the schema.
rm -f bin/Data/BookLists.lst
dotnet build Alvobex.slnx -v q -nologo
export MONO_IOMAP=all
log=$(mktemp)
set +e
# Into a file, not a pipe: a server that a crashed run leaves behind would hold a pipe open.
timeout -k 30 2400 xvfb-run -a -s "-screen 0 1400x900x24" mono bin/xunit.console.exe bin/Alvobex.Tests.dll -noappdomain -parallel none > "$log" 2>&1
rc=$?
cat "$log"
set -e
# The plain closing line: N passed, N failed.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" | tail -1 |
  while read total errors failed skipped; do echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"; done
rm -f "$log"
exit $rc
