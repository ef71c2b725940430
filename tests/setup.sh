#!/bin/bash
# Installs (as root, on Debian) what the program, its build and its tests need, and starts a PDF printer for the print jobs.
set -e
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v cupsd >/dev/null || [ ! -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || [ ! -d /usr/lib/cups/backend ] || [ ! -e /usr/lib/cups/backend/cups-pdf ] || ! command -v xdg-open >/dev/null || ! command -v mupdf >/dev/null; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth gcc libx11-6 libmono-sqlite4.0-cil libsqlite3-0 cups cups-pdf imagemagick poppler-utils xdg-utils mupdf
fi
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
if ! lpstat -p PDF >/dev/null 2>&1; then
	lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
	lpadmin -d PDF
fi
