-- t-sql functions, operators, casts and types that postgresql can hold as its own objects,
-- so that the program's sql reaches the database unchanged where the syntax allows it.
-- (the sql server stand-in in stubs/SqlServer rewrites only what postgresql cannot take.)
-- identifiers in this file are written in lower case on purpose: the stand-in learns the
-- spelling of column names from db/*.sql and the tables' files spell them as the code does.

-- tinyint: 0..255, sent to the client as a byte
create domain tinyint as smallint check (value between 0 and 255);

-- bit compared with 0/1 (bit = 1, bit <> 0, 1 = bit)
create function tsql_bool_eq_int(boolean, integer) returns boolean
    language sql immutable strict parallel safe as 'select $1 = ($2 <> 0)';
create function tsql_bool_ne_int(boolean, integer) returns boolean
    language sql immutable strict parallel safe as 'select $1 <> ($2 <> 0)';
create function tsql_int_eq_bool(integer, boolean) returns boolean
    language sql immutable strict parallel safe as 'select ($1 <> 0) = $2';
create function tsql_int_ne_bool(integer, boolean) returns boolean
    language sql immutable strict parallel safe as 'select ($1 <> 0) <> $2';
create operator = (leftarg = boolean, rightarg = integer, function = tsql_bool_eq_int,
                   commutator = =, negator = <>);
create operator <> (leftarg = boolean, rightarg = integer, function = tsql_bool_ne_int,
                    commutator = <>, negator = =);
create operator = (leftarg = integer, rightarg = boolean, function = tsql_int_eq_bool,
                   commutator = =, negator = <>);
create operator <> (leftarg = integer, rightarg = boolean, function = tsql_int_ne_bool,
                    commutator = <>, negator = =);

-- 0/1 written into bit columns (insert ... values (1), update ... set x = 0)
update pg_cast set castcontext = 'a'
 where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype;
-- a tinyint parameter (a byte sent with AddWithValue, e.g. F_ImportIndeksow's product-group flags)
-- written into a bit column: the stand-in types it smallint, which postgresql has no cast for
create function tsql_int2_bool(smallint) returns boolean
    language sql immutable strict parallel safe as 'select $1 <> 0';
create cast (smallint as boolean) with function tsql_int2_bool(smallint) as assignment;
-- the numbers that a formatted statement writes into integer-typed columns may be decimals
-- in t-sql (e.g. an int parameter carrying 2.000): numeric -> integer is already an assignment cast.

-- string concatenation with + (null yields null, as with concat_null_yields_null on)
create function tsql_concat(text, text) returns text
    language sql immutable strict parallel safe as 'select $1 || $2';
create operator + (leftarg = text, rightarg = text, function = tsql_concat);

-- isnull(a, b): the result has the type of the first argument (t-sql rule), the second
-- argument converted to it: isnull(smallint, -1) is smallint, isnull(bit, 0) is boolean.
create function isnull(smallint, anycompatible) returns smallint
    language sql immutable parallel safe as $$select coalesce($1, $2::smallint)$$;
create function isnull(integer, anycompatible) returns integer
    language sql immutable parallel safe as $$select coalesce($1, $2::integer)$$;
create function isnull(bigint, anycompatible) returns bigint
    language sql immutable parallel safe as $$select coalesce($1, $2::bigint)$$;
create function isnull(numeric, anycompatible) returns numeric
    language sql immutable parallel safe as $$select coalesce($1, $2::numeric)$$;
create function isnull(double precision, anycompatible) returns double precision
    language sql immutable parallel safe as $$select coalesce($1, $2::double precision)$$;
create function isnull(real, anycompatible) returns real
    language sql immutable parallel safe as $$select coalesce($1, $2::real)$$;
create function isnull(boolean, anycompatible) returns boolean
    language sql immutable parallel safe as $$select coalesce($1, case when $2::text ~ '^-?[0-9.]+$' then $2::text::numeric <> 0 else $2::text::boolean end)$$;
create function isnull(varchar, anycompatible) returns varchar
    language sql immutable parallel safe as $$select coalesce($1, $2::varchar)$$;
create function isnull(text, anycompatible) returns text
    language sql immutable parallel safe as $$select coalesce($1, $2::text)$$;
create function isnull(bpchar, anycompatible) returns bpchar
    language sql immutable parallel safe as $$select coalesce($1, $2::bpchar)$$;
create function isnull(timestamp, anycompatible) returns timestamp
    language sql immutable parallel safe as $$select coalesce($1, $2::timestamp)$$;
create function isnull(date, anycompatible) returns date
    language sql immutable parallel safe as $$select coalesce($1, $2::date)$$;
create function isnull(uuid, anycompatible) returns uuid
    language sql immutable parallel safe as $$select coalesce($1, $2::uuid)$$;
create function isnull(bytea, anycompatible) returns bytea
    language sql immutable parallel safe as $$select coalesce($1, $2::bytea)$$;

-- date and host functions
create function getdate() returns timestamp(3)
    language sql stable parallel safe as 'select localtimestamp(3)';
-- host_name(): the client's workstation name (a session may set tds.host_name; the stand-in
-- replaces host_name() in the program's sql by the login7 host name itself)
create function host_name() returns varchar
    language sql stable parallel safe as
    $$select coalesce(nullif(current_setting('tds.host_name', true), ''), host(inet_client_addr()), 'localhost')::varchar$$;
create function suser_sname() returns varchar
    language sql stable parallel safe as
    $$select coalesce(nullif(current_setting('tds.user_name', true), ''), session_user)::varchar$$;
create function month(timestamp) returns integer
    language sql immutable strict parallel safe as 'select extract(month from $1)::integer';
create function year(timestamp) returns integer
    language sql immutable strict parallel safe as 'select extract(year from $1)::integer';
create function day(timestamp) returns integer
    language sql immutable strict parallel safe as 'select extract(day from $1)::integer';

-- strings
create function len(text) returns integer
    language sql immutable strict parallel safe as $$select length(rtrim($1, ' '))$$;
create function datalength(text) returns integer
    language sql immutable strict parallel safe as 'select octet_length($1)';
create function charindex(text, text) returns integer
    language sql immutable strict parallel safe as 'select strpos($2, $1)';
create function charindex(text, text, integer) returns integer
    language sql immutable strict parallel safe as
    $$select case when strpos(substr($2, greatest($3, 1)), $1) = 0 then 0
                  else strpos(substr($2, greatest($3, 1)), $1) + greatest($3, 1) - 1 end$$;

-- newid()
create function newid() returns uuid
    language sql volatile parallel safe as 'select gen_random_uuid()';
