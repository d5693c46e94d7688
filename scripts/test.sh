#!/usr/bin/env bash
# Builds the library and its tests, then runs the tests under 32-bit Mono (scripts/mono32.sh),
# one at a time: the module keeps its state in statics, as the native module did.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
bash scripts/mono32.sh
dotnet build tests/DrariVio.Librarian.Tests -c Release -nologo -v q
out="$root/tests/DrariVio.Librarian.Tests/bin/Release/net48"
set +e
bash scripts/mono32.sh "$out/xunit.console.exe" "$out/DrariVio.Librarian.Tests.dll" -noshadow -parallel none "$@" | tee /tmp/xunit-$$.log
rc=${PIPESTATUS[0]}
set -e
sum=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" /tmp/xunit-$$.log | tail -1)
rm -f /tmp/xunit-$$.log
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$sum"); errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$sum")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$sum"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$sum")
[ -n "$sum" ] && echo "tests: $((total - failed - errors - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $rc
