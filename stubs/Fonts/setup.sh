#!/usr/bin/env bash
# Stand-in for the Windows UI fonts: the designers draw in "Microsoft Sans Serif" and "Tahoma",
# which these machines lack; fontconfig falls back to DejaVu Sans, which is wider and taller, and
# fixed-size labels then lose or cut their texts. Installs Liberation Sans (metric-compatible with
# Arial) where missing and adds a system-wide fontconfig alias so that both names resolve to it,
# for the program and the tests alike. ("Arial" and "Courier New" already resolve to Liberation
# Sans and Liberation Mono through fontconfig's own metric aliases.)
# Safe to run again: installs what is missing (needs root, like apt-get) and rewrites the alias.
set -euo pipefail

need=()
command -v fc-cache >/dev/null 2>&1 || need+=(fontconfig)
[ -e /usr/share/fonts/truetype/liberation2/LiberationSans-Regular.ttf ] || need+=(fonts-liberation2)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
fi

cat > /etc/fonts/conf.d/35-windows-ui-fonts.conf <<'CONF'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "urn:fontconfig:fonts.dtd">
<!-- Gartevex stubs/Fonts/setup.sh: the Windows UI fonts drawn in Liberation Sans -->
<fontconfig>
  <alias binding="strong">
    <family>Microsoft Sans Serif</family>
    <prefer><family>Liberation Sans</family></prefer>
  </alias>
  <alias binding="strong">
    <family>Tahoma</family>
    <prefer><family>Liberation Sans</family></prefer>
  </alias>
</fontconfig>
CONF

fc-cache -f >/dev/null
fc-match "Microsoft Sans Serif"
fc-match "Tahoma"
