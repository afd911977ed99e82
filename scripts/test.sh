#!/usr/bin/env bash
# Installs what is missing (Mono and the rest from Debian), builds every project and runs the tests.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
command -v mono >/dev/null || need+=(mono-complete)
[ -f /usr/lib/mono/gac/Microsoft.Web.Infrastructure/1.0.0.0__31bf3856ad364e35/Microsoft.Web.Infrastructure.dll ] || need+=(libmono-microsoft-web-infrastructure1.0-cil)
command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
command -v nginx >/dev/null || need+=(nginx-light)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v curl >/dev/null || need+=(curl)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build CaldeRa.Talmevik.sln -nologo -v q
# The SQLite native library that the database tests load exists for linux-x64 only.
db_tests="tests/Data.Tests tests/Registry.Tests"
rc=0
for t in tests/*/; do
  t=${t%/}
  if [ "$(uname -m)" != x86_64 ] && [[ " $db_tests " == *" $t "* ]]; then
    echo "SKIPPED $t: the SQLite native library exists for linux-x64 only, and this machine is $(uname -m)"
    continue
  fi
  xvfb-run -a dotnet test "$t" --no-build -nologo || rc=1
done
exit $rc
