#!/usr/bin/env bash
# Installs Debian's 32-bit Mono (i386 mono-sgen) into .mono32/ and runs a program under it:
#   scripts/mono32.sh [program.exe args...]
# Does nothing to install when all is already there. On aarch64 the i386 files run through qemu-i386.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
dir="$root/.mono32"
need_apt=
command -v mono >/dev/null 2>&1 || need_apt=1
[ -e /lib/i386-linux-gnu/libc.so.6 ] || [ -e /usr/lib/i386-linux-gnu/libc.so.6 ] || need_apt=1
[ -e /usr/lib/i386-linux-gnu/libgssapi_krb5.so.2 ] || need_apt=1
arch=$(uname -m)
if [ "$arch" != x86_64 ] && [ "$arch" != i686 ]; then command -v qemu-i386 >/dev/null 2>&1 || need_apt=1; fi
if [ -n "$need_apt" ]; then
  export DEBIAN_FRONTEND=noninteractive
  dpkg --add-architecture i386
  apt-get update -qq
  pkgs="mono-devel libc6:i386 libgssapi-krb5-2:i386"
  if [ "$arch" != x86_64 ] && [ "$arch" != i686 ]; then pkgs="$pkgs qemu-user"; fi
  apt-get install -y -qq $pkgs >/dev/null
fi
if [ ! -x "$dir/usr/bin/mono-sgen" ]; then
  rm -rf "$dir.tmp"; mkdir -p "$dir.tmp/debs"
  (cd "$dir.tmp/debs" && apt-get download -qq mono-runtime-sgen:i386 mono-runtime-common:i386 >/dev/null 2>&1 \
    || { apt-get update -qq && apt-get download -qq mono-runtime-sgen:i386 mono-runtime-common:i386; })
  for d in "$dir.tmp"/debs/*.deb; do dpkg -x "$d" "$dir.tmp"; done
  rm -rf "$dir.tmp/debs"
  sed -e "s#\$mono_libdir#$dir/usr/lib#g" "$dir.tmp/etc/mono/config" > "$dir.tmp/config"
  rm -rf "$dir"; mv "$dir.tmp" "$dir"
fi
[ $# -gt 0 ] || exit 0
export MONO_CONFIG="$dir/config" MONO_PATH="${MONO_PATH:-}"
if [ "$arch" = x86_64 ] || [ "$arch" = i686 ]; then
  exec "$dir/usr/bin/mono-sgen" "$@"
else
  exec qemu-i386 -L / "$dir/usr/bin/mono-sgen" "$@"
fi
