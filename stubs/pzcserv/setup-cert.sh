#!/bin/bash
# Makes (once) a local CA and a server certificate for the pzcserv stand-in (pzcserv.py),
# and installs the CA so the system and Mono trust it. Run as root; safe to run again.
# Folder: PZCSERV_CERTS (default /var/lib/pzcserv/certs): ca.crt, ca.key, server.crt, server.key.
set -euo pipefail
DIR="${PZCSERV_CERTS:-/var/lib/pzcserv/certs}"
INSTALLED=/usr/local/share/ca-certificates/pzcserv-local-ca.crt

if [ "$(id -u)" != 0 ]; then echo "setup-cert.sh: run as root" >&2; exit 1; fi

if ! command -v openssl >/dev/null || ! command -v update-ca-certificates >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y openssl ca-certificates
fi

mkdir -p "$DIR"
chmod 755 "$DIR"
cd "$DIR"

if [ ! -s ca.crt ] || [ ! -s ca.key ]; then
    CN="PZC Local Test CA $(hostname 2>/dev/null || echo host) $(openssl rand -hex 4)"
    openssl req -x509 -new -newkey rsa:2048 -nodes -sha256 -days 3650 \
        -keyout ca.key -out ca.crt -subj "/O=PZC Local Test/CN=$CN" \
        -addext "basicConstraints=critical,CA:TRUE" \
        -addext "keyUsage=critical,keyCertSign,cRLSign" \
        -addext "subjectKeyIdentifier=hash" 2>/dev/null
    chmod 600 ca.key
    rm -f server.crt server.key
fi

if [ ! -s server.crt ] || [ ! -s server.key ]; then
    cat > server.ext <<'EXT'
basicConstraints=CA:FALSE
keyUsage=critical,digitalSignature,keyEncipherment
extendedKeyUsage=serverAuth
subjectAltName=DNS:localhost,DNS:127.0.0.1,IP:127.0.0.1
subjectKeyIdentifier=hash
authorityKeyIdentifier=keyid
EXT
    openssl req -new -newkey rsa:2048 -nodes -sha256 -keyout server.key -out server.csr \
        -subj "/O=PZC Local Test/CN=localhost" 2>/dev/null
    openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial \
        -days 825 -sha256 -extfile server.ext -out server.crt 2>/dev/null
    rm -f server.csr server.ext
    chmod 600 server.key
fi

if ! cmp -s ca.crt "$INSTALLED"; then
    install -m 644 ca.crt "$INSTALLED"
fi
update-ca-certificates >/dev/null
if command -v cert-sync >/dev/null; then
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null || true
fi

echo "CA:   $DIR/ca.crt (installed as $INSTALLED)"
echo "cert: $DIR/server.crt"
echo "key:  $DIR/server.key"
