#!/usr/bin/env bash
# Starts what the program needs on this machine, in place of SQL Server: MariaDB, the database of
# src/App.config from db/Escolar.sql (recreated with --recrear, else made only where it is missing)
# with the setting's user, and the SQL Server stand-in of stubs/SqlServer in the background at the
# setting's Data Source, waiting until it listens.
set -e
cd "$(dirname "$0")/.."
cadena=$(sed -n 's/.*connectionString="\([^"]*\)".*/\1/p' src/App.config)
valor() { tr ';' '\n' <<< "$cadena" | sed -n "s/^$1=//p"; }
fuente=$(valor "Data Source") base=$(valor "Initial Catalog") usuario=$(valor "User ID") clave=$(valor Password)
mysqladmin ping > /dev/null 2>&1 || service mariadb start
[ "$1" != --recrear ] || mysql -e "DROP DATABASE IF EXISTS $base"
if ! mysql -e "USE $base" 2> /dev/null; then
    mysql -e "CREATE DATABASE $base"
    mysql "$base" < db/Escolar.sql
fi
mysql -e "CREATE USER IF NOT EXISTS '$usuario'@'localhost' IDENTIFIED BY '$clave'; GRANT ALL ON $base.* TO '$usuario'@'localhost'"
escucha() { (echo > "/dev/tcp/${fuente%,*}/${fuente#*,}") 2> /dev/null; }
if ! escucha; then
    dotnet build stubs/SqlServer --nologo -v q
    nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$fuente" "Server=/run/mysqld/mysqld.sock" > /tmp/SqlServer.log 2>&1 &
    until escucha; do sleep 0.5; done
fi
