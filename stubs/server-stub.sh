#!/usr/bin/env bash
# Starts the server stand-in (stubs/ServerStub, see README). On first use it makes its own
# certificate authority and the token endpoint's certificate under stubs/ServerStub/certs, then has
# Mono trust that authority (cert-sync --user), builds the stand-in and runs it in the foreground.
set -euo pipefail
cd "$(dirname "$0")/ServerStub"

if [ ! -f certs/server.pfx ]; then
    mkdir -p certs
    openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj "/CN=Back end stub CA" \
        -addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" \
        -keyout certs/ca.key -out certs/ca.crt
    openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" -keyout certs/server.key -out certs/server.csr
    printf 'subjectAltName=DNS:localhost,IP:127.0.0.1\nextendedKeyUsage=serverAuth\n' > certs/server.ext
    openssl x509 -req -days 365 -in certs/server.csr -CA certs/ca.crt -CAkey certs/ca.key -CAcreateserial \
        -extfile certs/server.ext -out certs/server.crt
    openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -passout pass:stub \
        -inkey certs/server.key -in certs/server.crt -certfile certs/ca.crt -out certs/server.pfx
fi
cert-sync --quiet --user certs/ca.crt

dotnet build --nologo -v quiet ServerStub.csproj
exec mono bin/Debug/net48/ServerStub.exe
