#!/usr/bin/env bash
# Makes this machine able to run PlainWin's test: CUPS with a cups-pdf queue (pages land as PDF files
# in the user's ~/PDF), libgdiplus for System.Drawing under Mono, pdftotext to read the pages back.
set -euo pipefail
QUEUE="${1:-TalneRenPDF}"

missing=()
for pkg in cups printer-driver-cups-pdf libgdiplus poppler-utils; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

running() { lpstat -r 2>/dev/null | grep -qx "scheduler is running"; }
if ! running; then
    cupsd
    for _ in $(seq 50); do running && break; sleep 0.2; done
fi

if ! lpstat -v "$QUEUE" >/dev/null 2>&1; then
    ppd=$(lpinfo -m | awk '/cups-pdf/ {print $1; exit}')
    lpadmin -p "$QUEUE" -v cups-pdf:/ -m "$ppd" -E
fi
lpstat -v "$QUEUE"
