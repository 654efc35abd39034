#!/usr/bin/env bash
# Builds GACManager, lays it out as App/Setup beside five strong-named libraries in App, and runs
# the real exe under Xvfb: /I installs the five, no switch leaves them, /uninstall removes them.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/GACManager.csproj" -o "$root/bin/test" >/dev/null || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }
work=$(mktemp -d)
trap 'rm -rf "$work"' EXIT
names="DeployLX.Licensing.v3 QuickObjects.DBLibrary QuickObjects.TimeZones QuickObjects.ObjectBase QuickObjects.DataSource"
mkdir -p "$work/App/Setup"
cp "$root/bin/test/GACManager.exe" "$work/App/Setup/"
sn -k "$work/key.snk" >/dev/null
echo "public class Library {}" > "$work/library.cs"
for name in $names; do
    mcs -t:library -keyfile:"$work/key.snk" -out:"$work/App/$name.dll" "$work/library.cs"
    gacutil -u "$name" >/dev/null
done
passed=0 failed=0

# run SWITCH EXPECTED: starts the exe with SWITCH, then wants it to end by itself with exit
# code 0 and each library to be in the cache (EXPECTED=1) or not (EXPECTED=0).
run() {
    local problems=""
    MONO_IOMAP=all timeout 60 xvfb-run -a mono "$work/App/Setup/GACManager.exe" $1 >/dev/null 2>&1 \
        || problems="exit code $?"
    for name in $names; do
        [ "$(gacutil -l "$name" | grep -c "^$name,")" = "$2" ] || problems="$problems $name"
    done
    if [ -z "$problems" ]; then passed=$((passed + 1)); echo "ok: '$1'"
    else failed=$((failed + 1)); echo "FAILED: '$1': $problems"; fi
}

run /I 1
run "" 1
run /uninstall 0

echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
