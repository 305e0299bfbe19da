#!/usr/bin/env bash
# Starts the stand-ins the two programs need, each only when it is not up yet, and waits until each
# answers: MariaDB with the shop database (presta) and the Vega One database (vega_one), a Kerberos KDC
# for the local realm VEGA.LOCAL with a ticket for the current user, VegaSqlServer (the Vega One SQL
# Server stand-in) and the update server for updates.example. Run as root.
#   --reset              reload both databases from their schema and sample data
#   VEGA_TDS_PORT        VegaSqlServer's port (1433)
#   VEGA_UPDATE_VERSION  the version update.txt announces (default 1.0.17, the app's own); with another
#                        one, VALTALIN_ESITLEME.zip holding a blank VALTALIN_ESITLEME.msi is served too
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
state=$root/.stubs
mkdir -p "$state"
export KRB5_CONFIG=$root/stubs/krb5/krb5.conf
port=${VEGA_TDS_PORT:-1433}
user=$(id -un)
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { for _ in $(seq 60); do "$@" && return 0; sleep 0.5; done; echo "stubs: no answer from: $*" >&2; return 1; }

# MariaDB: the databases are loaded when missing, or again with --reset.
mariadb-admin ping >/dev/null 2>&1 || service mariadb start >/dev/null
wait_for mariadb-admin ping >/dev/null 2>&1
load() {
  local db=$1; shift
  if [ "${reset:-}" = 1 ] || [ -z "$(mariadb -N -e "SHOW DATABASES LIKE '$db'")" ]; then
    mariadb -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db CHARACTER SET utf8mb4"
    cat "$@" | mariadb --default-character-set=utf8mb4 "$db"
  fi
}
[ "${1:-}" = --reset ] && reset=1
load presta "$root/002_VALTALIN/vega_esitlenen_urunler.sql" "$root/stubs/db/presta.sql"
load vega_one "$root/stubs/db/vega_one.sql"
for host in localhost 127.0.0.1; do
  mariadb -e "CREATE USER IF NOT EXISTS 'presta'@'$host' IDENTIFIED BY 'presta'; GRANT ALL ON presta.* TO 'presta'@'$host';
              CREATE USER IF NOT EXISTS 'vega'@'$host' IDENTIFIED BY 'vega'; GRANT ALL ON vega_one.* TO 'vega'@'$host';"
done

# Kerberos: the realm, the user's principal and MSSQLSvc/localhost[:port] (the client asks for the one
# without the port) are made once; every start takes a fresh ticket.
kdc=$state/krb5
export KRB5_KDC_PROFILE=$kdc/kdc.conf
if [ ! -f "$kdc/principal" ]; then
  mkdir -p "$kdc"
  cat > "$kdc/kdc.conf" <<CONF
[kdcdefaults]
    kdc_listen = 127.0.0.1:88
    kdc_tcp_listen = 127.0.0.1:88
[realms]
    VEGA.LOCAL = {
        database_name = $kdc/principal
        key_stash_file = $kdc/stash
        acl_file = $kdc/kadm5.acl
    }
[logging]
    kdc = FILE:$kdc/kdc.log
CONF
  kdb5_util create -s -r VEGA.LOCAL -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
  for principal in "$user" MSSQLSvc/localhost "MSSQLSvc/localhost:$port"; do
    kadmin.local -q "addprinc -randkey $principal" >/dev/null 2>&1
  done
  kadmin.local -q "ktadd -k $kdc/server.keytab MSSQLSvc/localhost MSSQLSvc/localhost:$port" >/dev/null
  kadmin.local -q "ktadd -k $kdc/user.keytab $user" >/dev/null
fi
[ -f "$kdc/kdc.pid" ] && kill -0 "$(cat "$kdc/kdc.pid")" 2>/dev/null || krb5kdc -P "$kdc/kdc.pid"
wait_for kinit -k -t "$kdc/user.keytab" "$user"

# VegaSqlServer
if ! listening "$port"; then
  dotnet build "$root/stubs/VegaSqlServer" -c Release -o "$state/VegaSqlServer" -nologo -v q >/dev/null
  KRB5_KTNAME=$kdc/server.keytab VEGA_TDS_PORT=$port setsid nohup dotnet "$state/VegaSqlServer/VegaSqlServer.dll" >>"$state/VegaSqlServer.log" 2>&1 </dev/null &
  wait_for listening "$port"
fi

# Update server: updates.example -> 127.0.0.1, a self-signed certificate trusted system-wide (Mono's
# store follows through ca-certificates-mono), openssl s_server serving $state/updates.
web=$state/updates
mkdir -p "$web/VEGA_PRESTA_DOWN"
cp "$root/stubs/updates/VEGA_PRESTA_DOWN/update.txt" "$web/VEGA_PRESTA_DOWN/"
rm -f "$web/VEGA_PRESTA_DOWN/VALTALIN_ESITLEME.zip"
if [ -n "${VEGA_UPDATE_VERSION:-}" ] && [ "$VEGA_UPDATE_VERSION" != 1.0.17 ]; then
  echo "$VEGA_UPDATE_VERSION" >"$web/VEGA_PRESTA_DOWN/update.txt"
  : >"$state/VALTALIN_ESITLEME.msi"
  zip -q -j "$web/VEGA_PRESTA_DOWN/VALTALIN_ESITLEME.zip" "$state/VALTALIN_ESITLEME.msi"
fi
grep -q ' updates.example$' /etc/hosts || echo '127.0.0.1 updates.example' >>/etc/hosts
# The certificate and key live beside the system's own, made once per machine: Mono's store keeps the
# first certificate it took for a subject, so a new one would not be trusted.
ca=/usr/local/share/ca-certificates/updates-example.crt
key=/etc/ssl/private/updates-example.key
if [ ! -f "$ca" ] || [ ! -f "$key" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=updates.example \
    -addext subjectAltName=DNS:updates.example -keyout "$key" -out "$ca" 2>/dev/null
  update-ca-certificates >/dev/null 2>&1
fi
if ! listening 443; then
  (cd "$web" && setsid nohup openssl s_server -WWW -quiet -accept 127.0.0.1:443 -cert "$ca" -key "$key" >>"$state/updates.log" 2>&1 </dev/null &)
fi
wait_for curl -sf -o /dev/null https://updates.example/VEGA_PRESTA_DOWN/update.txt
echo "stubs: MariaDB, KDC (VEGA.LOCAL), VegaSqlServer on 127.0.0.1:$port and https://updates.example are up"
