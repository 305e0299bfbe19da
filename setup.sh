# Sourced by test.sh and start.sh: installs the Debian packages that are missing, builds both
# programs into out/, starts the stand-ins (stubs/start.sh) and exports what Mono needs.
set -euo pipefail
root=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
cd "$root"
packages="mono-complete mono-4.0-service xvfb xauth mariadb-server krb5-kdc krb5-admin-server krb5-user ca-certificates-mono zip curl gcc"
missing=$(for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -q >/dev/null
  apt-get install -y -q $missing >/dev/null
fi
dotnet build 001_VEGAPRESTASERVCE/VEGA_PRESTA_SERVICE.csproj -nologo -v q
dotnet build 002_VALTALIN/VALTALIN.csproj -nologo -v q
stubs/start.sh
export MONO_IOMAP=all LANG=tr_TR.UTF-8 KRB5_CONFIG=$root/stubs/krb5/krb5.conf
