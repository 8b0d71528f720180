#!/usr/bin/env bash
# Starts MariaDB when it isn't running, creates the database (ACCESSTRACK_DB, else accesstrack) and
# its user, and loads db/schema.sql into it.
set -euo pipefail
cd "$(dirname "$0")"
db="${ACCESSTRACK_DB:-accesstrack}"
if ! mysqladmin ping --silent >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -u root <<SQL
CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'accesstrack'@'localhost' IDENTIFIED BY 'accesstrack';
CREATE USER IF NOT EXISTS 'accesstrack'@'127.0.0.1' IDENTIFIED BY 'accesstrack';
GRANT ALL ON \`$db\`.* TO 'accesstrack'@'localhost';
GRANT ALL ON \`$db\`.* TO 'accesstrack'@'127.0.0.1';
SQL
mysql -u root "$db" < schema.sql
