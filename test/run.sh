#!/bin/bash
# Runs the clean-up as its users do, against a temporary roaming folder, and checks what it leaves.
cd "$(dirname "$0")/.." || exit 1
dotnet build src || exit 1

roaming=$(mktemp -d)
trap 'rm -rf "$roaming"' EXIT
first="$roaming/蓝月儿管理软件"
second="$roaming/世纪顶点管理软件"
mkdir -p "$first/Cache/sub/deeper" "$second/Cache"
files=("$first/Cache/top.dat" "$first/Cache/sub/middle.dat" "$first/Cache/sub/deeper/bottom.dat" "$second/Cache/only.dat")
for f in "${files[@]}"; do echo cache > "$f"; done
echo settings > "$first/settings.ini"

output=$(echo | XDG_CONFIG_HOME="$roaming" MONO_IOMAP=all LANG=C.UTF-8 mono src/bin/Debug/net48/ConsoleApplication1.exe)
code=$?
printed=$(printf '%s\n' "$output" | tr '\\' '/')

passed=0
failed=0
check() {
    if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
check "exit code is 0" '[ $code -eq 0 ]'
check "first Cache folder is gone" '[ ! -e "$first/Cache" ]'
check "second Cache folder is gone" '[ ! -e "$second/Cache" ]'
check "settings file outside Cache stays" '[ -f "$first/settings.ini" ]'
check "edition folders stay" '[ -d "$first" ] && [ -d "$second" ]'
for f in "${files[@]}"; do
    check "deleted file printed: $f" 'printf "%s\n" "$printed" | grep -qxF "$f"'
done
check "last line is the success line" '[ "$(printf "%s\n" "$output" | tail -n 1)" = "缓存清除成功，请重新打开软件！" ]'

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
