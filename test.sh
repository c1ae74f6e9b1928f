#!/bin/bash
python3 -m http.server 8765 -b 127.0.0.1 -d stubs/site &>/dev/null &
dotnet build src -v q -nologo || { kill $!; exit 1; }
export HOME=$(mktemp -d) passed=0 failed=0
run() { out=$(src/bin/Debug/net10.0/Program stubs/settings.json </dev/null 2>&1); }
check() { [[ $out == *"$1"* ]] && ((++passed)) || { ((++failed)); echo "FAIL: $1"; echo "$out"; }; }
run; check "1 unchanged, 0 downloaded, 0 deleted"; check "CurseForge opened"
instance=("$HOME"/curseforge/minecraft/Instances/*)
mkdir -p "$instance/config"
echo changed > "$instance/mods/alpha.jar"
touch "$instance/mods/old.jar" "$instance/config/mine.cfg"
run; check "0 unchanged, 1 downloaded, 1 deleted"
kill $!; wait
run; check "Sync failed"
echo "$passed passed, $failed failed"
((!failed))
