#!/usr/bin/env bash
# Makes the test certificate for AFIP's stand-in with openssl, once: a CA that the stand-in trusts
# (stubs/Servidor/Certificado/ca.crt and ca.key) and, signed by it, the program's certificate for the CUIT of the
# seed's issuer (SERIALNUMBER=CUIT 30712345671), exported with -legacy (Mono reads no other .pfx) with the
# password the program passes. Then copies it to Certificado/certificado.pfx in the given folder (beside the exe).
# Nothing of it is committed. Usage: certificado.sh FOLDER
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
ca="$raiz/stubs/Servidor/Certificado"
if [ ! -f "$ca/certificado.pfx" ]; then
    mkdir -p "$ca"
    (cd "$ca"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -keyout ca.key -out ca.crt \
        -subj "/C=AR/O=AC de prueba/CN=AC local de homologacion" 2> /dev/null
    openssl req -newkey rsa:2048 -nodes -keyout certificado.key -out certificado.csr \
        -subj "/C=AR/O=Mi Comercio/CN=lanrevan/serialNumber=CUIT 30712345671" 2> /dev/null
    openssl x509 -req -in certificado.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 730 -out certificado.crt 2> /dev/null
    openssl pkcs12 -export -legacy -in certificado.crt -inkey certificado.key -out certificado.pfx -passout pass:CERT_PASSWORD)
fi
mkdir -p "$1/Certificado"
cp "$ca/certificado.pfx" "$1/Certificado/certificado.pfx"
