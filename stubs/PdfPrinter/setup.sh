#!/usr/bin/env bash
# Stand-in for a printer: these machines have none, and every print job of the program (report,
# voucher, barcode stickers) needs one. Sets up CUPS with a cups-pdf queue named PDF as the
# default printer; Mono's printing lists it and prints to it, and each job is written as a PDF
# file into ~/PDF of the user who printed (/root/PDF for root).
# Safe to run again: installs what is missing (needs root, like apt-get), starts the CUPS daemon
# if it is not running and adds the queue once.
set -euo pipefail

need=()
command -v cupsd >/dev/null 2>&1 || need+=(cups)
command -v lpadmin >/dev/null 2>&1 || need+=(cups-client)
[ -e /usr/lib/cups/backend/cups-pdf ] || need+=(printer-driver-cups-pdf)
command -v pdftotext >/dev/null 2>&1 || need+=(poppler-utils)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
fi

if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd
    for i in $(seq 1 30); do
        lpstat -r 2>/dev/null | grep -q "is running" && break
        sleep 0.5
    done
fi

lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
lpstat -d
