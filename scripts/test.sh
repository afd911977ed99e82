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
xvfb-run -a dotnet test CaldeRa.Talmevik.sln --no-build -nologo
