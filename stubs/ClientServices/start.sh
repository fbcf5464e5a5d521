#!/usr/bin/env bash
# Starts the stand-in client services web service in the background on
# https://localhost:PORT/DRARAVANClientServices.svc (PORT 44321 unless given; a second argument is
# the session timeout in seconds). It first lays a self-signed certificate for localhost where
# Mono's listener and Mono's client look for it. Its calls are written to stand-in.log beside this, its process ID to stand-in.pid.
set -e
port=${1:-44321}
dir=$(cd "$(dirname "$0")" && pwd)
mono_dir=~/.config/.mono
if [ ! -f "$mono_dir/httplistener/$port.cer" ]; then
  mkdir -p "$mono_dir/httplistener" "$mono_dir/new-certs/Trust"
  tmp=$(mktemp -d)
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=localhost \
    -keyout "$tmp/key.pem" -out "$tmp/cert.pem" 2>/dev/null
  openssl x509 -in "$tmp/cert.pem" -outform DER -out "$mono_dir/httplistener/$port.cer"
  openssl rsa -in "$tmp/key.pem" -outform PVK -pvk-none -out "$mono_dir/httplistener/$port.pvk" 2>/dev/null
  cp "$tmp/cert.pem" "$mono_dir/new-certs/Trust/$(openssl x509 -subject_hash -noout -in "$tmp/cert.pem").0"
  rm -r "$tmp"
fi
dotnet build "$dir" -v q -nologo >/dev/null
nohup mono "$dir/bin/Debug/net48/ClientServices.exe" "$port" ${2:+"$2"} > "$dir/stand-in.log" 2>&1 &
echo $! > "$dir/stand-in.pid"
for i in $(seq 60); do
  (exec 3<>"/dev/tcp/localhost/$port") 2>/dev/null && exit 0
  sleep 0.5
done
echo "The stand-in did not start; see $dir/stand-in.log" >&2
exit 1
