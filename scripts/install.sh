#!/usr/bin/env bash
# Installs what a fresh Debian machine needs to build, test and run ElreLix.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-devel mono-runtime libmono-system-windows-forms4.0-cil \
  libmono-system-web-services4.0-cil libmono-system-data4.0-cil libmono-i18n4.0-all \
  xvfb xauth fonts-thai-tlwg postgresql curl
