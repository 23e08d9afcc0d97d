#!/usr/bin/env bash
# Installs what is missing (Debian packages) and starts the services that the program and its tests
# need: MariaDB with the schema, Debian's FTP server on 127.0.0.1 and the HTTP stand-in from stubs/.
# Source it: it exports LOTO_RUN, where the FTP root (ftp/) and the stand-in's folder (web/) are.
set -e
here=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
export LOTO_RUN=${LOTO_RUN:-/tmp/loto-reader}
export LC_ALL=en_US.ISO-8859-1 LANG=en_US.ISO-8859-1   # Encoding.Default = Windows-1252, as on Windows

pkgs="mono-runtime mono-devel libmono-system-windows-forms4.0-cil libmono-system-drawing4.0-cil libgdiplus
  xvfb xauth mariadb-server mariadb-client python3-pyftpdlib locales"
missing=$(for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends $missing
fi
locale -a | grep -qi '^en_US.iso88591$' || localedef -i en_US -f ISO-8859-1 en_US.ISO-8859-1

# MariaDB: database lotoreader, user reader / reader
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe </dev/null >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS lotoreader CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'reader'@'localhost' IDENTIFIED BY 'reader';
  CREATE USER IF NOT EXISTS 'reader'@'127.0.0.1' IDENTIFIED BY 'reader';
  GRANT ALL ON lotoreader.* TO 'reader'@'localhost'; GRANT ALL ON lotoreader.* TO 'reader'@'127.0.0.1';"
mysql lotoreader < "$here/src/schema.sql"

# FTP server: user reader / reader, result files in the folder "resultats"
mkdir -p "$LOTO_RUN/ftp/resultats" "$LOTO_RUN/web"
if ! (exec 3<>/dev/tcp/127.0.0.1/21) 2>/dev/null; then
  (nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$LOTO_RUN/ftp" -u reader -P reader </dev/null >"$LOTO_RUN/ftp.log" 2>&1 &)
fi

# HTTP stand-in for the Flow server, the update catalogue and the next-draw service
[ -e "$LOTO_RUN/web/flow.xml" ] || cp "$here"/stubs/web/*.xml "$LOTO_RUN/web/"
if ! (exec 3<>/dev/tcp/127.0.0.1/8089) 2>/dev/null; then
  (nohup /usr/bin/python3 "$here/stubs/webstub.py" 8089 "$LOTO_RUN/web" </dev/null >"$LOTO_RUN/web.log" 2>&1 &)
fi
for port in 21 8089; do
  for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.5; done
done
set +e
