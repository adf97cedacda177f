# Stand-in host for the membership database: SQL Server is replaced by PostgreSQL, reached through psqlODBC registered in odbcinst.ini under the driver name "SQL Server".
#
# Run as root; idempotent. After it, the program's unchanged SQL Server connection string
#   Driver={SQL Server};Server=localhost;Database=members;Uid=pzc;Pwd=pzc;
# reaches PostgreSQL on localhost:5432, database "members", table public.members, while
#   Driver={SQL Server};Server=localhost;Database=members;Trusted_Connection=yes;
# fails with "fe_sendauth: no password supplied", so frmDBConnect asks for credentials.
#
# What it does:
#   1. installs unixodbc, odbc-postgresql and postgresql when missing (apt-get update first);
#   2. starts the PostgreSQL cluster only when pg_ctlcluster says it is down;
#   3. makes password (scram-sha-256) authentication over TCP certain for database "members";
#   4. creates role pzc (password pzc), database members owned by it, and the sample table
#      public.members, whose rows are replaced on every run;
#   5. registers psqlODBC in /etc/odbcinst.ini as [SQL Server].
#
# Column names are lower case (PostgreSQL folds unquoted names to lower case, so SELECTs with
# unquoted or double-quoted names both work); Find Fields upper-cases them before matching:
#   id->ID, fname->First, mname->Middle, lname->Last, phone->Phone, streetaddress->Street Address1,
#   address2->Address2, city->City, state->State, zipcode->Zip.
set -euo pipefail

if [ "$(id -u)" -ne 0 ]; then
    echo "setup.sh: run as root" >&2
    exit 1
fi

export DEBIAN_FRONTEND=noninteractive

DB_NAME=members
DB_USER=pzc
DB_PASS=pzc
ODBC_DRIVER_NAME="SQL Server"
HBA_MARKER="# pzc-membership-stand-in"

log() { echo "membership-db: $*"; }

# 1. Packages -------------------------------------------------------------------------------
missing=()
for pkg in unixodbc odbc-postgresql postgresql; do
    if ! dpkg-query -W -f='${Status}' "$pkg" 2>/dev/null | grep -q "install ok installed"; then
        missing+=("$pkg")
    fi
done
if [ ${#missing[@]} -gt 0 ]; then
    log "installing ${missing[*]}"
    apt-get update
    apt-get install -y --no-install-recommends "${missing[@]}"
fi

# 2. Cluster --------------------------------------------------------------------------------
# The version comes from pg_lsclusters (first "main" cluster), else from the installed server
# binaries, falling back to 15.
PG_VER="$(pg_lsclusters -h 2>/dev/null | awk '$2 == "main" { print $1; exit }')"
if [ -z "$PG_VER" ]; then
    PG_VER="$(ls /usr/lib/postgresql 2>/dev/null | sort -V | tail -n 1)"
    PG_VER="${PG_VER:-15}"
    if ! pg_lsclusters -h 2>/dev/null | awk -v v="$PG_VER" '$1 == v && $2 == "main" { f = 1 } END { exit !f }'; then
        log "creating cluster $PG_VER main"
        pg_createcluster "$PG_VER" main
    fi
fi
PG_CONF_DIR="/etc/postgresql/$PG_VER/main"
PG_PORT="$(pg_lsclusters -h | awk -v v="$PG_VER" '$1 == v && $2 == "main" { print $3; exit }')"
PG_PORT="${PG_PORT:-5432}"

# 3. Password authentication over TCP for the members database. Debian's default pg_hba.conf
# already uses scram-sha-256 for 127.0.0.1 and ::1; these lines, put before all other rules,
# make it certain even if the file was changed to "trust", so that a connection without a
# password is refused ("no password supplied").
HBA="$PG_CONF_DIR/pg_hba.conf"
hba_changed=0
if ! grep -qF "$HBA_MARKER" "$HBA"; then
    log "adding password rules for database $DB_NAME to $HBA"
    tmp="$(mktemp)"
    awk -v m="$HBA_MARKER" -v db="$DB_NAME" '
        !done && /^[[:space:]]*(local|host|hostssl|hostnossl|hostgssenc|hostnogssenc)[[:space:]]/ {
            print m
            print "host    " db "         all             127.0.0.1/32            scram-sha-256"
            print "host    " db "         all             ::1/128                 scram-sha-256"
            done = 1
        }
        { print }
        END {
            if (!done) {
                print m
                print "host    " db "         all             127.0.0.1/32            scram-sha-256"
                print "host    " db "         all             ::1/128                 scram-sha-256"
            }
        }' "$HBA" > "$tmp"
    cat "$tmp" > "$HBA"
    rm -f "$tmp"
    hba_changed=1
fi

if pg_ctlcluster "$PG_VER" main status >/dev/null 2>&1; then
    if [ "$hba_changed" -eq 1 ]; then
        pg_ctlcluster "$PG_VER" main reload
    fi
else
    log "starting cluster $PG_VER main"
    pg_ctlcluster "$PG_VER" main start
fi

# Wait until the server accepts connections.
for _ in $(seq 1 30); do
    if runuser -u postgres -- pg_isready -q -p "$PG_PORT"; then
        break
    fi
    sleep 1
done
runuser -u postgres -- pg_isready -q -p "$PG_PORT" || { log "PostgreSQL is not ready"; exit 1; }

# 4. Role, database, table --------------------------------------------------------------------
cd /tmp   # postgres must be able to read the current directory
psql_pg() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -p "$PG_PORT" "$@"; }

psql_pg -d postgres <<SQL
DO \$\$
BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$DB_USER') THEN
        CREATE ROLE $DB_USER LOGIN PASSWORD '$DB_PASS';
    ELSE
        ALTER ROLE $DB_USER LOGIN PASSWORD '$DB_PASS';
    END IF;
END
\$\$;
SQL

if [ "$(psql_pg -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$DB_NAME'")" != "1" ]; then
    log "creating database $DB_NAME"
    psql_pg -d postgres -c "CREATE DATABASE $DB_NAME OWNER $DB_USER"
fi

# The table is rebuilt each run (as its owner pzc), so it is always exactly this.
psql_pg -d "$DB_NAME" <<SQL
BEGIN;
SET ROLE $DB_USER;
SET client_min_messages = warning;
DROP TABLE IF EXISTS public.members;
CREATE TABLE public.members (
    id            integer      PRIMARY KEY,
    fname         varchar(40)  NOT NULL,
    mname         varchar(40),
    lname         varchar(40)  NOT NULL,
    phone         varchar(20),
    streetaddress varchar(80)  NOT NULL,
    address2      varchar(80),
    city          varchar(40)  NOT NULL,
    state         varchar(2)   NOT NULL,
    zipcode       varchar(10)  NOT NULL
);
INSERT INTO public.members (id, fname, mname, lname, phone, streetaddress, address2, city, state, zipcode) VALUES
    (1001, 'Mary',    'A', 'Jensen',   '801-555-0101', '125 S Main St',        NULL,       'Salt Lake City', 'UT', '84101'),
    (1002, 'Robert',  'L', 'Christie', '801-555-0102', '480 N University Ave', 'Apt 12',   'Provo',          'UT', '84601-1234'),
    (1003, 'Linda',   NULL,'Hansen',   '801-555-0103', '55 W Center St',       NULL,       'Bountiful',      'UT', '84010'),
    (1004, 'James',   'T', 'Walker',   '208-555-0104', '700 W Jefferson St',   'Suite 200','Boise',          'ID', '83702'),
    (1005, 'Patricia',NULL,'Olsen',    '208-555-0105', '1210 12th Ave S',      NULL,       'Nampa',          'ID', '83651'),
    (1006, 'Michael', 'J', 'Romero',   '702-555-0106', '400 Stewart Ave',      NULL,       'Las Vegas',      'NV', '89101'),
    (1007, 'Barbara', 'K', 'Nakamura', '775-555-0107', '1 E 1st St',           'Unit 3',   'Reno',           'NV', '89501');
COMMIT;
SQL
log "table public.members: $(psql_pg -d "$DB_NAME" -tAc 'SELECT count(*) FROM public.members') rows"

# 5. psqlODBC as [SQL Server] in /etc/odbcinst.ini --------------------------------------------
# Find the Unicode driver's .so: first what unixODBC has registered, then the package's files.
resolve_so() {
    local name="$1" so
    so="$(odbcinst -q -d -n "PostgreSQL ${2}" 2>/dev/null | sed -n 's/^Driver[[:space:]]*=[[:space:]]*//p' | head -n 1)"
    if [ -n "$so" ] && [ "${so#/}" = "$so" ]; then
        # A bare file name: take the full path from the package.
        so="$(dpkg -L odbc-postgresql 2>/dev/null | grep "/${so}\$" | head -n 1)"
    fi
    if [ -z "$so" ] || [ ! -f "$so" ]; then
        so="$(dpkg -L odbc-postgresql 2>/dev/null | grep "/${name}\$" | head -n 1)"
    fi
    echo "$so"
}
PSQLODBC_SO="$(resolve_so psqlodbcw.so Unicode)"
if [ -z "$PSQLODBC_SO" ]; then
    PSQLODBC_SO="$(resolve_so psqlodbca.so ANSI)"
fi
if [ -z "$PSQLODBC_SO" ] || [ ! -f "$PSQLODBC_SO" ]; then
    log "psqlODBC driver library not found"
    exit 1
fi

ODBCINST=/etc/odbcinst.ini
touch "$ODBCINST"
tmp="$(mktemp)"
# Drop any earlier [SQL Server] section, then append the current one.
awk -v sect="[$ODBC_DRIVER_NAME]" '
    /^[[:space:]]*\[/ { skip = ($0 == sect) }
    !skip { print }' "$ODBCINST" > "$tmp"
# Keep one blank line between sections.
sed -i -e :a -e '/^\n*$/{$d;N;ba' -e '}' "$tmp"
{
    [ -s "$tmp" ] && echo
    echo "[$ODBC_DRIVER_NAME]"
    echo "Description=Stand-in for SQL Server: PostgreSQL through psqlODBC (Project Zip Code membership database)"
    echo "Driver=$PSQLODBC_SO"
    echo "Port=$PG_PORT"
    echo "Debug=0"
    echo "CommLog=0"
} >> "$tmp"
cat "$tmp" > "$ODBCINST"
rm -f "$tmp"
log "registered $PSQLODBC_SO as [$ODBC_DRIVER_NAME] in $ODBCINST"
log "connect with: Driver={$ODBC_DRIVER_NAME};Server=localhost;Database=$DB_NAME;Uid=$DB_USER;Pwd=$DB_PASS;"
