#!/bin/bash
# Builds NnChkUpg and runs it against stubs/ftp-server in scratch folders; run under xvfb-run -a.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
exe=$PWD/bin/Debug/net48/NnChkUpg.exe t=$(mktemp -d) p=0 f=0
export NNCHKUPG_FTP=ftp://127.0.0.1:2121/
echo 2.0 > $t/ZARAS.INF && mkdir $t/differ $t/equal $t/missing
echo 1.0 > $t/differ/ZARAS.INF && cp $t/ZARAS.INF $t/equal/
stubs/ftp-server $t >/dev/null 2>&1 & trap "kill $!" EXIT; sleep 2
ok() { if [ $1 = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $2"; fi; }
cd $t/differ && timeout 60 mono $exe & pid=$!
w=$(timeout 30 xdotool search --sync --name Friss | head -1)
[ -n "$w" ] && xdotool key --window $w Return; wait $pid && [ -n "$w" ]; ok $? "differ: box"
for c in equal missing; do (cd $t/$c && timeout 30 mono $exe); ok $? "$c: silent exit"; done
echo "$p passed, $f failed"; [ $f = 0 ]
