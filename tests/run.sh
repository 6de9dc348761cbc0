#!/bin/bash
# The test command: builds the program, the device stand-in and the tests, starts a local FTP
# server for the update check (the update host name mapped to this machine), and runs the tests
# under Xvfb with Mono. The tests start the device stand-in themselves.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
mkdir -p build

gcc -shared -fPIC -o build/ptyshim.so stubs/DeviceStandIn/ptyshim.c -ldl
dotnet build stubs/DeviceStandIn/DeviceStandIn.csproj -c Release -o build/standin
dotnet build tests/Caldelio.Tests/Caldelio.Tests.csproj -c Release -o build/tests

# Update server for FormCheckUpdate: anonymous FTP on 127.0.0.1, its host name in /etc/hosts.
export CALDELIO_FTP_ROOT=/tmp/caldelio-ftp
mkdir -p "$CALDELIO_FTP_ROOT/MIDAM-CD/Software/Caldelio" /var/run/vsftpd/empty
chmod 755 "$CALDELIO_FTP_ROOT"
grep -q "updates.example" /etc/hosts || echo "127.0.0.1 updates.example" >> /etc/hosts
if ! pgrep -x vsftpd > /dev/null; then
    vsftpd tests/vsftpd.conf
fi

export CALDELIO_STANDIN="$PWD/build/standin/DeviceStandIn.exe"
rm -f build/results.xml
LD_PRELOAD="$PWD/build/ptyshim.so" xvfb-run -a timeout -k 10 1800 mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    build/tests/Caldelio.Tests.dll -noappdomain -parallel none -xml build/results.xml || status=$?
passed=$(grep -o ' passed="[0-9]*"' build/results.xml | head -1 | grep -o '[0-9]*')
failed=$(grep -o ' failed="[0-9]*"' build/results.xml | head -1 | grep -o '[0-9]*')
echo "$passed passed, $failed failed"
# Mono's libgdiplus now and then aborts while freeing fonts as the runner exits, after the results
# are written; the results decide then.
[ "$failed" = "0" ] && [ "${status:-0}" != "0" ] && echo "runner ended with $status after the results" && status=0
exit ${status:-0}
