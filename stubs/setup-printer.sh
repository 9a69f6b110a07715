#!/bin/sh
# The printer stand-in (a printer is a device): a CUPS PDF printer named PDF as the default printer.
# PrintDocument.Print() under Mono then writes each printed document as a PDF file (see README.md).
# Idempotent: installs what is missing, starts cupsd only if it is not running, adds the printer once.
# Run as root.
set -e
export LC_ALL=C
if ! dpkg -s cups printer-driver-cups-pdf >/dev/null 2>&1; then
    apt-get update && apt-get install -y cups printer-driver-cups-pdf
fi
if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    mkdir -p /run/cups
    setsid cupsd -f >/dev/null 2>&1 &
    echo $! > /run/cups/standin-cupsd.pid
    echo "cupsd started, PID $! (in /run/cups/standin-cupsd.pid)"
    i=0
    until lpstat -r 2>/dev/null | grep -q "scheduler is running"; do
        i=$((i + 1)); [ $i -le 50 ] || { echo "cupsd did not start" >&2; exit 1; }
        sleep 0.2
    done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
fi
if [ "$(lpstat -d 2>/dev/null)" != "system default destination: PDF" ]; then
    lpadmin -d PDF
fi
lpstat -d
