#!/usr/bin/env bash
# The ticket printer's stand-in: a CUPS-PDF queue named "Ticket" (the Impresora parameter of
# Datos.db), started when missing. Each ticket printed becomes a PDF in ~/PDF, named with its job
# number in front (Label 1), so that tickets of the same title don't overwrite each other.
set -euo pipefail
sed -i 's/^#\?Label [0-9]$/Label 1/' /etc/cups/cups-pdf.conf
pgrep -x cupsd > /dev/null || /usr/sbin/cupsd
for _ in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
if ! lpstat -p Ticket > /dev/null 2>&1; then
    lpadmin -p Ticket -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd 2> /dev/null
fi
