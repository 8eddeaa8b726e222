#!/bin/sh
# Builds, then runs the start: a case needs exit 0 and each LINE (!LINE: no such line).
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
passed=0 failed=0
check() {
    result=ok
    out=$(mono bin/Debug/net48/App_Browsers.exe "$2") || result=FAIL
    for line in $3; do
        case $line in
            !*) printf '%s\n' "$out" | grep -qxF -- "${line#!}" && result=FAIL ;;
            *) printf '%s\n' "$out" | grep -qxF -- "$line" || result=FAIL ;;
        esac
    done
    [ $result = ok ] && passed=$((passed + 1)) || failed=$((failed + 1))
    echo "$result $1"
}
webkit='Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/534.34 (KHTML, like Gecko)'
check qt "$webkit Qt/4.8.5 Safari/534.34" 'browser=Qt version=4.8 type=Qt4 Qt Safari'
check safari "$webkit Safari/534.34" 'browser=Safari Safari !Qt'
check empty ''
echo "$passed passed, $failed failed"
[ $failed = 0 ]
