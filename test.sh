#!/usr/bin/env bash
# Starts the site with start.sh, posts each button back and checks the five results that divMessage shows.
cd "$(dirname "$0")"
export PORT=${PORT:-8080}
url=http://127.0.0.1:$PORT/_Default.aspx
./start.sh &
server=$!
passed=0 failed=0
trap 'kill $server; wait $server; echo "$passed passed, $failed failed"' EXIT
for i in $(seq 120); do page=$(curl -sf "$url") && break; sleep 1; done
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<<"$page"; }
check() { # name, button=text, the five results
    got=$(curl -s --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE)" --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION)" \
        --data-urlencode "$2" "$url" | grep -o 'Result :[^<]*' | cut -d: -f2 | xargs)
    if [ "$got" = "$3" ]; then echo "ok: $1"; passed=$((passed + 1)); else echo "FAIL: $1: got '$got', want '$3'"; failed=$((failed + 1)); fi
}
check "More rows shows QUARTILE 0 to 4 of its ten values" "btnMoreRows=More rows" "1 51.25 52 56 57"
check "Single row shows its one value five times" "btnSingle=Single row" "3.541 3.541 3.541 3.541 3.541"
[ $failed = 0 ]
