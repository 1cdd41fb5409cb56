#!/bin/bash
# Installs those of the Debian packages named that are missing (apt-get update first)
set -euo pipefail
missing=""
for pkg in "$@"; do dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"; done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
